/*
 * Keeps a chat input field's text in the form "@name:message", matched by a regular expression.
 * Awake compiles the pattern and resets text that doesn't match to the default. It then installs
 * validators that reject any keystroke whose resulting text would not match. Update re-matches
 * only when the text changes and caches the match that GetGroupValue reads. With autoFix on a
 * non-mobile platform, it also restores the default text every two seconds if the text no longer
 * matches. ForceInputFieldText is how callers write text that skips per-character validation.
 */
using System.Text.RegularExpressions;
using Assets.Code.Chat;
using Assets.Code.Core.UI;
using Assets.Code.Game.UI.Chat.Conversation.InputField;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.Chat.Conversation.InputField
{
	public class InputFieldPatternEnforcement : MonoBehaviourUI
	{
		[SerializeField]
		private UnityEngine.UI.PelnerixInputField m_inputField;
		[SerializeField]
		private string m_inputPattern = @"^(@([a-zA-Z0-9\[\]\-_]*):)((.*\n*\r*)*)";
		[SerializeField]
		private string m_defaultText = "@:";
		[SerializeField]
		private bool autoFix = true;

		private Regex m_inputTextFormat;
		private string m_oldInputFieldText;

		private Match m_match;
		public float m_timeElapsed;

		public string DefaultText
		{
			get
			{
				return m_defaultText;
			}
		}

		private void Awake()
		{
			m_inputTextFormat = new Regex(m_inputPattern, RegexOptions.Multiline | RegexOptions.IgnoreCase);
			if (!TextValidator(m_inputField.text))
			{
				m_inputField.text = m_defaultText;
			}
			m_inputField.onValidateInput = InputValidator;
			m_inputField.onValidateText = TextValidator;
		}

		public void Update()
		{
			// Matching only on change keeps Update cheap on frames where nothing was typed.
			if (m_oldInputFieldText != m_inputField.text)
			{
				m_match = m_inputTextFormat.Match(m_inputField.text);
				m_oldInputFieldText = m_inputField.text;
			}

			if (autoFix && Application.isMobilePlatform == false)
			{
				m_timeElapsed += Time.deltaTime;

				if (m_timeElapsed > 2f)
				{
					m_timeElapsed = 0;
					var match = m_inputTextFormat.Match(m_inputField.text);
					if (!match.Success)
					{
						ForceInputFieldText(m_defaultText);
						
					}
				}
			}
		}

		public void ForceInputFieldText(string txt)
		{
			// The character validator is detached while writing, so the whole string is set
			// without per-character filtering.
			m_inputField.ActiveOnValueChanged = false;
			m_inputField.onValidateInput = null;
			m_inputField.text = txt;
			m_inputField.onValidateInput = InputValidator;
			m_inputField.ActiveOnValueChanged = true;
		}

		public string GetGroupValue(int groupIndex)
		{
			if (m_match.Success && m_match.Groups.Count > groupIndex)
			{
				return m_match.Groups[groupIndex].Value;
			}
			return string.Empty;
		}

		private char InputValidator(string text, int charindex, char addedchar)
		{
			var fullText = text.Insert(charindex, addedchar.ToString());
			var match = m_inputTextFormat.Match(fullText);
			// Returning '\0' makes the field drop the typed character.
			return match.Success ? addedchar : '\0';
		}

		private bool TextValidator(string text)
		{
			return m_inputTextFormat.Match(text).Success;
		}
	}
}
