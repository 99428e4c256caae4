/*
 * Adds nothing to CardListSlot; it is a separate type for slots with no card.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class CardListEmptySlot : CardListSlot {
}
