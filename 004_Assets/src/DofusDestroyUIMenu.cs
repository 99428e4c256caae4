/*
 * Sets the sprite an animated menu shows, either given directly or looked up by dofus type; a
 * failed lookup leaves it unchanged.
 */
using UnityEngine;

public class DofusDestroyUIMenu : AnimatedMenu
{
    [SerializeField] protected SpriteRenderer m_sprite;

    public void SetSprite( com.pelnerix.omg.data.DofusType dofusType )
    {
        DofusDefinition dofus = OmgMain.DofusDictionary.Get( dofusType, true );
        if ( null != dofus )
        {
            m_sprite.sprite = dofus.spriteUI;
        }
    }

    public void SetSprite( Sprite sprite )
    {
        m_sprite.sprite = sprite;
    }
}
