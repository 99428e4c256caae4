/*
 * Shows the tutorial tooltips around a summon: a name label at the summon's top bound, then
 * attack, life and armor tooltips opened one after another. Start fills the three stat tooltips
 * with localized text once, and Open picks the name text from the summon's IsMine flag. The Show
 * flags let tutorial steps hold back single tooltips. Only hiding the name takes effect at once;
 * the others apply from the next Open.
 */
using System.Collections;
using Pelnerix.Framework.i18n;
using UnityEngine;

public class TutoSummonTooltipUI : MonoBehaviour
{
    [Header("Tooltip")]
    [SerializeField] protected TooltipUI m_tooltipName;
    [SerializeField] protected TooltipUISummonStat m_tooltipArmor;
    [SerializeField] protected TooltipUISummonStat m_tooltipAttack;
    [SerializeField] protected TooltipUISummonStat m_tooltipLife;

    private bool m_showName = true;
    private bool m_showLife = true;
    private bool m_showAttack = true;
    private bool m_showArmor = true;

    public TooltipUISummonStat ArmorTooltip{ get { return m_tooltipArmor; } }

    public bool ShowName
    {
        get { return m_showName; }
        set
        {
            if ( ! value )
            {
                m_tooltipName.Close();
            }
            m_showName = value;
        }
    }

    public bool ShowLife
    {
        get { return m_showLife; }
        set { m_showLife = value; }
    }

    public bool ShowAttack
    {
        get { return m_showAttack; }
        set { m_showAttack = value; }
    }

    public bool ShowArmor
    {
        get { return m_showArmor; }
        set { m_showArmor = value; }
    }

    private void Start()
    {
        m_tooltipArmor.setInfo(GameSingleton.GetText( i18nTextKey.TUTO_SUMMON_ARMOR));
        m_tooltipAttack.setInfo(GameSingleton.GetText( i18nTextKey.TUTO_SUMMON_ATTACK));
        m_tooltipLife.setInfo(GameSingleton.GetText( i18nTextKey.TUTO_SUMMON_LIFE));
    }

    public void Open( SummonController controller )
    {
        Vector3 pos = controller.GetTopBoundPos();

        m_tooltipName.setInfo(GameSingleton.GetText( controller.IsMine ? i18nTextKey.TUTO_SUMMON_MINE : i18nTextKey.TUTO_SUMMON_OPPONENT ));

        // Keeps this object's z so the name tooltip stays at the same depth while following the
        // summon.
        m_tooltipName.transform.position = pos.WithZ( this.transform.position.z );

        // The object must be active first, since Unity cannot start a coroutine on an inactive
        // object.
        this.gameObject.SetActive( true );

        StartCoroutine( OpenDelayed( controller.Armor > 0, controller.Attack > 0, controller.Life > 0 ) );
    }

    /// <summary>
    /// Opens the tooltips 0.05 seconds apart and skips stats at zero or below; with attack 3, life
    /// 5 and armor 0, the name opens at once, attack about 0.05 s later, life about 0.10 s after
    /// the start, and armor never.
    /// </summary>
    private IEnumerator OpenDelayed( bool armor, bool attack, bool life )
    {
        if ( m_showName )
        {
            m_tooltipName.Open();
            yield return new WaitForSeconds( 0.05f );
        }

        if ( attack && m_showAttack )
        {
            m_tooltipAttack.Open();
            yield return new WaitForSeconds( 0.05f );
        }

        if ( life && m_showLife )
        {
            m_tooltipLife.Open();
            yield return new WaitForSeconds( 0.05f );
        }

        if ( armor && m_showArmor )
        {
            m_tooltipArmor.Open();
            yield return new WaitForSeconds( 0.05f );
        }
    }
}
