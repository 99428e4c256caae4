/*
 * Value kinds a plist entry can hold, from String at 0 to Dictionary at 5.
 */
using System;
using System.Collections.Generic;

public enum ISD_PlistValueTypes {
	String,
	Integer,
	Float,
	Boolean,
	Array,
	Dictionary
}
