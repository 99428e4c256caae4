/// <summary>
/// Callback type that receives the ListBox whose value changed and returns nothing.
/// </summary>
public delegate void ValueChangedMethod(ListBox aListBox);
