/*
 * Comparison modes numbered from EQUAL at 0 to BITWISE_NOT at 4.
 */
using UnityEngine;

public enum EditionHideComparator{
	EQUAL,
	NOTEQUAL,
	ALWAYS,
    BITWISE_AND,
    BITWISE_NOT,

}
