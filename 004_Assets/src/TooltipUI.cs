/*
 * Open only records a request and activates the object. Update calls the base Open once m_delay
 * seconds of unscaled real time have passed. Close cancels a pending request, so closing before
 * the delay keeps the menu from opening.
 */
using UnityEngine;
using UnityEngine.UI;
public class TooltipUI : AnimatedMenu
{
    [SerializeField]
    protected Text m_text = null;
    [SerializeField]
    protected float m_delay = 0;

    private bool m_openRequest;
    private float m_openRequestTime;

    public void setInfo(string text)
    {
        m_text.text = text;
    }

    public void UpdatePosition(Vector3 worldPosition)
    {
        // Keeps the tooltip's own depth and takes only x and y from the target.
        worldPosition.z = transform.position.z;
        transform.position = worldPosition;
    }

    public override void Open()
    {
        m_openRequest = true;
        m_openRequestTime = Time.realtimeSinceStartup;
        this.gameObject.SetActive(true);
    }

    public override void Close()
    {
        base.Close();
        m_openRequest = false;
    }

    public void Update()
    {
        if (m_openRequest && Time.realtimeSinceStartup - m_openRequestTime >= m_delay)
        {
            base.Open();
            m_openRequest = false;
        }
    }
}
