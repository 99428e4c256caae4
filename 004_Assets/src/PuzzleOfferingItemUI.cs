/*
 * Shows a puzzle-piece offering as one cell cut from a shared sheet image. ApplyDetails finds
 * which sheet holds this offering and at what index, then loads that sheet's texture from the
 * "offerings/puzzle" bundle. When the bundle is ready, the overridden SetImageSpriteFromBundle
 * cuts the cell out of a 5-by-2 grid and trims margins from its edges. It then shows border images
 * on exactly the trimmed sides. The index travels from ApplyDetails to the bundle callback through
 * m_indexInSheet.
 */
using Assets.Code.Game.Offerings;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;

public class PuzzleOfferingItemUI : OfferingItemUI<PuzzlePieceOfferingDetailsData>
{
    public PuzzleOfferingItemUI() : base()
    {
        
    }
    
    public override Pelnerix.Framework.i18n.i18nTextKey ObtentionTextKey
    {
        get { return Pelnerix.Framework.i18n.i18nTextKey.UI_OFFERING_PUZZLE_OBTAIN_ON; }
    }

    /// <summary>
    /// A sheet is a grid of 5 columns and 2 rows, giving 10 cells and indices 0 to 9.
    /// </summary>
    private const int SLICE_X_COUNT = 5;
    private const int SLICE_Y_COUNT = 2;

    /// <summary>
    /// Pixels trimmed from a cell's edge, and also how far a border reaches outward past an
    /// untrimmed edge.
    /// </summary>
    private const int MARGIN_X = 10;
    private const int MARGIN_Y = 10;

    [SerializeField]
    [Header("Borders")]
    private Image m_imageTopLeft;

    [SerializeField]
    private Image m_imageTop;

    [SerializeField]
    private Image m_imageTopRight;

    [SerializeField]
    private Image m_imageLeft;

    [SerializeField]
    private Image m_imageRight;

    [SerializeField]
    private Image m_imageBottomLeft;

    [SerializeField]
    private Image m_imageBottom;

    [SerializeField]
    private Image m_imageBottomRight;

    /// <summary>
    /// Written by ApplyDetails and read later in the bundle callback. A second SetStatus before the
    /// load finishes would change which cell gets cut.
    /// </summary>
    private uint m_indexInSheet;

    protected override System.Collections.IEnumerator ApplyDetails(PuzzlePieceOfferingDetailsData data, OfferingStatus status)
    {
        // Reset so that a locked tile does not keep the index of a previous offering.
        m_indexInSheet = 0;

        if(status == OfferingStatus.Locked)
        {
            yield break;
        }

        OfferingSheetId sheetId;
        if(!FindSheet(out sheetId, out m_indexInSheet))
        {
            Debug.LogError("Cannot find sheet for offering " + Offering.Asset.Id.Value);
            yield break;
        }
        // The sheet id is appended directly into the asset path inside the bundle.
        string assetName = "Assets/Art/Offerings/Puzzle/puzzle_sheet_" + sheetId + ".png";
        LoadImage("offerings/puzzle", assetName);
    }

    /// <summary>
    /// Walks the puzzle sheets in order and stops at the first one whose Offerings list contains
    /// this offering. The position in that list becomes the cell index. When no sheet matches, it
    /// returns false with a default id and index 0.
    /// </summary>
    private bool FindSheet(out OfferingSheetId sheetId, out uint index)
    {
        sheetId = default(OfferingSheetId);
        index = 0;

        var sheets = OmgMain.OfferingsManager.GetSheets(OfferingType.Puzzle);
        foreach (var sheet in sheets)
        {
            int i = sheet.Offerings.IndexOf(Offering);
            if (i >= 0)
            {
                sheetId = sheet.Id;
                index = (uint) i;
                return true;
            }
        }

        return false;
    }

    protected override void SetImageSpriteFromBundle(string assetName, string bundleName)
    {
        // Loads a Texture2D rather than a Sprite, because the sprite is built from one cell of the
        // sheet.
        var texture = AssetBundleManager.LoadAssetImmediate<Texture2D>(bundleName, assetName);
        RectOffset offset;
        Image.sprite = CreateSprite(texture, m_indexInSheet, out offset);
        // The native size is the trimmed cell size. Shifting by the left and bottom trim keeps the
        // cut piece aligned with where it sat in the full cell.
        Image.SetNativeSize();
        Image.GetComponent<RectTransform>().anchoredPosition = new Vector2(offset.left, offset.bottom);

        ApplyBorder(offset);
    }

    /// <summary>
    /// Each edge border shows when that side was trimmed, and each corner shows when both of its
    /// sides were. The top and bottom bars span horizontally: an untrimmed end extends outward by
    /// MARGIN_X, and a trimmed end is inset by 5. For column 0 in the collection, left is 10 and
    /// right is 0, so the top bar gets offsetMin.x 5 and offsetMax.x 10.
    /// </summary>
    private void ApplyBorder(RectOffset offset)
    {
        m_imageTopLeft.gameObject.SetActive(offset.top != 0 && offset.left != 0);
        m_imageTopRight.gameObject.SetActive(offset.top != 0 && offset.right != 0);
        m_imageBottomLeft.gameObject.SetActive(offset.bottom != 0 && offset.left != 0);
        m_imageBottomRight.gameObject.SetActive(offset.bottom != 0 && offset.right != 0);

        m_imageLeft.gameObject.SetActive(offset.left != 0);
        m_imageRight.gameObject.SetActive(offset.right != 0);
        m_imageTop.gameObject.SetActive(offset.top != 0);
        m_imageBottom.gameObject.SetActive(offset.bottom != 0);

        m_imageTop.rectTransform.offsetMin = m_imageTop.rectTransform.offsetMin.WithX(offset.left == 0 ? -MARGIN_X : 5);
        m_imageTop.rectTransform.offsetMax = m_imageTop.rectTransform.offsetMax.WithX(offset.right == 0 ? MARGIN_X : -5);
        m_imageBottom.rectTransform.offsetMin = m_imageBottom.rectTransform.offsetMin.WithX(offset.left == 0 ? -MARGIN_X : 5);
        m_imageBottom.rectTransform.offsetMax = m_imageBottom.rectTransform.offsetMax.WithX(offset.right == 0 ? MARGIN_X : -5);
        m_imageLeft.rectTransform.offsetMin = m_imageLeft.rectTransform.offsetMin.WithY(offset.bottom == 0 ? -MARGIN_Y : 5);
        m_imageLeft.rectTransform.offsetMax = m_imageLeft.rectTransform.offsetMax.WithY(offset.top == 0 ? MARGIN_Y : -5);
        m_imageRight.rectTransform.offsetMin = m_imageRight.rectTransform.offsetMin.WithY(offset.bottom == 0 ? -MARGIN_Y : 5);
        m_imageRight.rectTransform.offsetMax = m_imageRight.rectTransform.offsetMax.WithY(offset.top == 0 ? MARGIN_Y : -5);
    }

    /// <summary>
    /// Cell size is the texture size divided by 5 and by 2. The row is flipped because texture
    /// coordinates start at the bottom, so indices 0 to 4 come from the top row. For a 1000x400
    /// sheet and id 7: the cell is 200x200, cellX is 2 and cellY is 1 - 1 = 0. With every margin
    /// set to 10, the rect is x 410, y 10, 180 wide and 180 high.
    /// </summary>
    private Sprite CreateSprite(Texture2D texture, uint id, out RectOffset offset)
    {
        Vector2 spriteSize = new Vector2(texture.width / (float) SLICE_X_COUNT, texture.height / (float) SLICE_Y_COUNT);
        uint cellX =  id % SLICE_X_COUNT;
        uint cellY = 1 - (id / SLICE_X_COUNT) % SLICE_Y_COUNT;

        offset = ComputeRectOffset(cellX, cellY);

        float x = cellX * spriteSize.x + offset.left;
        float y = cellY * spriteSize.y + offset.bottom;
        float width = spriteSize.x - offset.horizontal;
        float height = spriteSize.y - offset.vertical;

        return Sprite.Create(texture, new Rect(x, y, width, height), new Vector2(0.5f, 0.5f));
    }

    /// <summary>
    /// In the collection, only edges on the outside of the whole 5-by-2 picture are trimmed, so
    /// neighbouring pieces meet. For id 7 that gives bottom 10 and the other sides 0. Outside the
    /// collection, every side is trimmed by the margin.
    /// </summary>
    private RectOffset ComputeRectOffset(uint cellX, uint cellY)
    {
        if (InCollection)
        {
            return new RectOffset
            {
                left = cellX == 0 ? MARGIN_X : 0,
                right = cellX == (SLICE_X_COUNT - 1) ? MARGIN_X : 0,
                bottom = cellY == 0 ? MARGIN_Y : 0,
                top = cellY == 1 ? MARGIN_Y : 0
            };
        }

        return new RectOffset {left = MARGIN_X, right = MARGIN_X, bottom = MARGIN_Y, top = MARGIN_Y};
    }
}
