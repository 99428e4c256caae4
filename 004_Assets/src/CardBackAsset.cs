/*
 * Card back asset: a stored uint id plus a sprite path and a deck texture path. BackSprite and
 * DeckTexture load their resource synchronously from the factories/prefab_factories bundle on
 * every read, so code that reads them often can keep the loaded result.
 */
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using UnityEngine;

public class CardBackAsset : SerializableData<CardBackData>
{
    [NonEditable]
    [SerializeField]
    private uint m_uuid;

    [SerializeField]
    private SpritePath m_backSprite;
    [SerializeField]
    private TexturePath m_deckTexture;
    
    public SpritePath BackSpritePath
    {
        get { return m_backSprite; }
    }
    public TexturePath DeckTexturePath
    {
        get { return m_deckTexture; }
    }
    public Sprite BackSprite
    {
        get { return m_backSprite.LoadImmediate("factories/prefab_factories"); }
    }

    public Texture DeckTexture
    {
        get { return m_deckTexture.LoadImmediate("factories/prefab_factories"); }
    }
    public CardBackId Id
    {
        get { return (CardBackId)m_uuid; }
    }
    
    public override CardBackData CreateNewData()
    {
        // New data starts with the flag false and God.None.
        return new CardBackData(Id, false, God.None);
    }

    /// <summary>
    /// The file name is built from the raw uint, so two assets with the same uuid would share one
    /// JSON file.
    /// </summary>
    public override string GetFileName()
    {
        return "cardBacks/" + m_uuid + ".json";
    }
}
