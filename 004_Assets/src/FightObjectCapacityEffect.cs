/// <summary>
/// Encodes a capacity change as one int: each Added member equals its FightObjectCapacity value,
/// and its Removed twin sets the sign bit with | int.MinValue. Every Removed value is therefore
/// negative, and value &amp; int.MaxValue gives back the capacity. For example, Counter is 2,
/// CounterAdded is 2 and CounterRemoved is 2 | int.MinValue = -2147483646.
/// </summary>
public enum FightObjectCapacityEffect {
	//fight object capacity special Effect
	

	OtherAdded=(int)FightObjectCapacity.Other,
	
	OtherRemoved = OtherAdded | int.MinValue,


	BodyGuardAdded=(int)FightObjectCapacity.BodyGuard,

	BodyGuardRemoved= BodyGuardAdded | int.MinValue,


	CounterAdded= (int)FightObjectCapacity.Counter,

	CounterRemoved = CounterAdded | int.MinValue,


	DeathAdded = (int)FightObjectCapacity.Death,

	DeathRemoved = DeathAdded | int.MinValue,


	FinishAdded = (int)FightObjectCapacity.Finish,

	FinishRemoved = FinishAdded | int.MinValue,


	ResistanceAdded = (int)FightObjectCapacity.Resistance,

	ResistanceRemoved = ResistanceAdded | int.MinValue,


	WoundedAdded = (int)FightObjectCapacity.Wounded,

	WoundedRemoved = WoundedAdded | int.MinValue,


	VulnerabilityAdded = (int)FightObjectCapacity.Vulnerability,

	VulnerabilityRemoved = VulnerabilityAdded | int.MinValue
	
	
	
}
