/// <summary>
/// Appearance takes 0 implicitly; the other members have explicit values with gaps, such as 18
/// followed by 20.
/// </summary>
public enum FightObjectEventEffect {
	//fight Script Effect
	Appearance,
	
    ArmorBonus = 10,
    ArmorMalus=11,

	AttackBonus = 12,
    AttackMalus = 13,
    Heal = 14,
	MovementBonus= 15,
	
	MovementMalus= 16,

	RangeBonus= 17,
	
	RangeMalus=18,

	Silenced=20,

	DamageReflected = 30,
	

	LevelUp = 31,
	
	XpGain = 32,
	
	KamaGain = 33
}
