/// <summary>
/// Added members hold ids 0–3, and each Removed twin is the same id with the sign bit set.
/// SinistroRemoved therefore equals int.MinValue.
/// </summary>
public enum FightObjectPersistentFxEffect {
	//fight persistent Effect id

	//fight persistent Effect
	
	SinistroAdded = 0,
	SinistroRemoved = SinistroAdded | int.MinValue,

	NecronomigoreAdded = 1,
	NecronomigoreRemoved = NecronomigoreAdded | int.MinValue,

	ChronophagieAdded = 2,
	ChronophagieRemoved = ChronophagieAdded | int.MinValue,

	RenisurrectionAdded = 3,
	RenisurrectionRemoved = RenisurrectionAdded | int.MinValue
	
	
	
}
