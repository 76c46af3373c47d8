/*
 * Defines configuration records that each copy their fields to and from a keyed binary stream. In
 * each record, ReadKey assigns one field per numeric key and skips keys it does not know, and
 * Write emits the same keys. References to other records are kept as id strings, which are the
 * serialized form. Companion properties resolve those ids on demand through a GetDb lookup, cache
 * the result, and have setters that keep the id and the cache together. Write leaves out empty
 * strings, null arrays and enums equal to their initial value, so reading into a new instance
 * depends on the field initializers to bring those values back.
 */
using JsonFx.Json;
using com.torvinex.sharedlang;
using System.ComponentModel;
using raksha;
namespace com.torvinex.pangolin.config {
/// <summary>
/// Video event record: title, body and call-to-action texts, a reward, stat conditions, a
/// weighting, the trigger event, and per-event and global cooldowns, identified by id.
/// </summary>
public class VideoEventTemplate : RakshaItem {
	private Translation _Title;
	public string id = "";
	/// <summary>
	/// Title_id is what gets serialized. An empty string means no title, and Write then leaves out
	/// key 2.
	/// </summary>
	[DefaultValue("")] public string Title_id = "";
	/// <summary>
	/// When _IsPropertyDirty reports the cached translation out of step with Title_id, the getter
	/// looks it up by id in the LangConfig database and caches it. Otherwise it returns the cache.
	/// JsonIgnore keeps only the id in JSON output.
	/// </summary>
	[JsonIgnore] public Translation Title { get {
	if (_IsPropertyDirty(_Title, Title_id)) {
		_Title = GetDb<LangConfig>().GetTranslationById(Title_id);
	}
	return _Title;
    }
        // Assigning null stores an empty id rather than null, which keeps the string non-null for
        // the IsNullOrEmpty checks in Write.
        set { Title_id = value != null ? value.id : string.Empty; _Title = value; }
    }

	private Translation _Content;
	[DefaultValue("")] public string Content_id = "";
	[JsonIgnore] public Translation Content { get {
	if (_IsPropertyDirty(_Content, Content_id)) {
		_Content = GetDb<LangConfig>().GetTranslationById(Content_id);
	}
	return _Content;
    }
        set { Content_id = value != null ? value.id : string.Empty; _Content = value; }
    }

	[DefaultValue("")] public string Sprite = "";
	/// <summary>
	/// Starts as an empty array, not null. Write still checks for null before emitting key 5.
	/// </summary>
	public StatCondition[] Conditions = new StatCondition[0];
	[DefaultValue(0)] public int DailyCount = 0;

	private ChestTemplate _Reward;
	[DefaultValue("")] public string Reward_id = "";
	/// <summary>
	/// Resolved from the GameConfig chest database, unlike the texts, which come from LangConfig.
	/// </summary>
	[JsonIgnore] public ChestTemplate Reward { get {
	if (_IsPropertyDirty(_Reward, Reward_id)) {
		_Reward = GetDb<GameConfig>().GetChestDatabaseById(Reward_id);
	}
	return _Reward;
    }
        set { Reward_id = value != null ? value.id : string.Empty; _Reward = value; }
    }

	[DefaultValue(1f)] public float Weighting = 1f;
	/// <summary>
	/// Write skips key 10 when Event holds this value, so a value read back from a stream without
	/// key 10 comes from this initializer.
	/// </summary>
	[DefaultValue(VideoEventType.AfterFirstRace)] public VideoEventType Event = VideoEventType.AfterFirstRace;
	[DefaultValue(0)] public int EventDuration = 0;
	[DefaultValue("")] public string Emote = "";

	private Translation _CTAText;
	[DefaultValue("")] public string CTAText_id = "";
	[JsonIgnore] public Translation CTAText { get {
	if (_IsPropertyDirty(_CTAText, CTAText_id)) {
		_CTAText = GetDb<LangConfig>().GetTranslationById(CTAText_id);
	}
	return _CTAText;
    }
        set { CTAText_id = value != null ? value.id : string.Empty; _CTAText = value; }
    }

	[DefaultValue(false)] public bool IsInterstitial = false;

	private FeatureFlag _Feature;
	[DefaultValue("")] public string Feature_id = "";
	/// <summary>
	/// Resolved from the GameConfig feature flag database. An empty Feature_id is not written.
	/// </summary>
	[JsonIgnore] public FeatureFlag Feature { get {
	if (_IsPropertyDirty(_Feature, Feature_id)) {
		_Feature = GetDb<GameConfig>().GetFeatureFlagDatabaseById(Feature_id);
	}
	return _Feature;
    }
        set { Feature_id = value != null ? value.id : string.Empty; _Feature = value; }
    }

	[DefaultValue(0)] public int EventCooldown = 0;
	[DefaultValue(0)] public int GlobalCooldown = 0;

	public VideoEventTemplate(RakshaRoot root) : base(root) {}
	public VideoEventTemplate() {}
	/// <summary>
	/// Each case reads exactly one value of the type Write used for that key. Key 7 has no case, so
	/// it goes to default. Fields whose keys are absent keep whatever they held before, normally
	/// their initializers.
	/// </summary>
	protected override void ReadKey(int _key, ProtoInput _input) {
		switch (_key) {
			case 1: id = _input.ReadString(); break;
			case 2: Title_id = _input.ReadString(); break;
			case 3: Content_id = _input.ReadString(); break;
			case 4: Sprite = _input.ReadString(); break;
			case 5: Conditions = (StatCondition[])_input.ReadObjects(typeof(StatCondition)); break;
			case 6: DailyCount = _input.ReadInt(); break;
			case 8: Reward_id = _input.ReadString(); break;
			case 9: Weighting = _input.ReadFloat(); break;
			// Enums travel as unsigned integers. The cast does not check the value against the
			// enum's named members.
			case 10: Event = (VideoEventType)_input.ReadUint(); break;
			case 11: EventDuration = _input.ReadInt(); break;
			case 12: Emote = _input.ReadString(); break;
			case 13: CTAText_id = _input.ReadString(); break;
			case 14: IsInterstitial = _input.ReadBool(); break;
			case 15: Feature_id = _input.ReadString(); break;
			case 16: EventCooldown = _input.ReadInt(); break;
			case 17: GlobalCooldown = _input.ReadInt(); break;
			// Skip consumes the value of an unknown key so that the keys after it still line up.
			default: _input.Skip(); break;
		}
	}
	/// <summary>
	/// id and every numeric and bool field are always written, even when zero. Strings and
	/// references are written only when non-empty. For example, Title_id = "" writes no key 2, and
	/// the reader's initializer yields "" again.
	/// </summary>
	public override void Write(ProtoOutput _output) {
		_output.Write(1, id);
		if (!string.IsNullOrEmpty(Title_id)) _output.Write(2, Title_id);
		if (!string.IsNullOrEmpty(Content_id)) _output.Write(3, Content_id);
		if (!string.IsNullOrEmpty(Sprite)) _output.Write(4, Sprite);
		if (Conditions != null) _output.Write(5, Conditions);
		_output.Write(6, DailyCount);
		if (!string.IsNullOrEmpty(Reward_id)) _output.Write(8, Reward_id);
		_output.Write(9, Weighting);
		// AfterFirstRace writes nothing. Any other member is written as its uint value under key
		// 10.
		if (Event != VideoEventType.AfterFirstRace) _output.Write(10, (uint)Event);
		_output.Write(11, EventDuration);
		if (!string.IsNullOrEmpty(Emote)) _output.Write(12, Emote);
		if (!string.IsNullOrEmpty(CTAText_id)) _output.Write(13, CTAText_id);
		_output.Write(14, IsInterstitial);
		if (!string.IsNullOrEmpty(Feature_id)) _output.Write(15, Feature_id);
		_output.Write(16, EventCooldown);
		_output.Write(17, GlobalCooldown);
	}
}
/// <summary>
/// One weapon mount on a weapon system: aim angle, position and distance offsets, launch and target
/// settings, and the weapon progression the mount uses.
/// </summary>
public class WeaponHardpointItem : RakshaItem {
	[DefaultValue(0f)] public float aimAngle = 0;

	private WeaponProgressionTemplate _weaponProgression;
	[DefaultValue("")] public string weaponProgression_id = "";
	/// <summary>
	/// Resolved by id from the GameConfig weapon progression database when _IsPropertyDirty reports
	/// the cache stale.
	/// </summary>
	[JsonIgnore] public WeaponProgressionTemplate weaponProgression { get {
	if (_IsPropertyDirty(_weaponProgression, weaponProgression_id)) {
		_weaponProgression = GetDb<GameConfig>().GetWeaponProgressionDatabaseById(weaponProgression_id);
	}
	return _weaponProgression;
    }
        set { weaponProgression_id = value != null ? value.id : string.Empty; _weaponProgression = value; }
    }

	[DefaultValue(0f)] public float positionOffset = 0;
	[DefaultValue(0f)] public float distanceOffset = 0;
	[DefaultValue(UpgradeType.None)] public UpgradeType upgradeRef = UpgradeType.None;
	[DefaultValue(LaunchType.Fixed)] public LaunchType launchType = LaunchType.Fixed;
	[DefaultValue(0f)] public float targetOffset = 0;
	/// <summary>
	/// The only float here whose default is 1 rather than 0.
	/// </summary>
	[DefaultValue(1f)] public float targetMultiplier = 1f;
	[DefaultValue(TargetType.Fixed)] public TargetType targetType = TargetType.Fixed;
	[DefaultValue(false)] public bool affectedByBuffs = false;
	[DefaultValue(0f)] public float launchDelay = 0;
	[DefaultValue(false)] public bool rotateParent = false;

	public WeaponHardpointItem(RakshaRoot root) : base(root) {}
	public WeaponHardpointItem() {}
	/// <summary>
	/// No case exists for key 2, so a stream containing it is skipped past.
	/// </summary>
	protected override void ReadKey(int _key, ProtoInput _input) {
		switch (_key) {
			case 1: aimAngle = _input.ReadFloat(); break;
			case 3: weaponProgression_id = _input.ReadString(); break;
			case 4: positionOffset = _input.ReadFloat(); break;
			case 5: distanceOffset = _input.ReadFloat(); break;
			case 6: upgradeRef = (UpgradeType)_input.ReadUint(); break;
			case 7: launchType = (LaunchType)_input.ReadUint(); break;
			case 8: targetOffset = _input.ReadFloat(); break;
			case 9: targetMultiplier = _input.ReadFloat(); break;
			case 10: targetType = (TargetType)_input.ReadUint(); break;
			case 11: affectedByBuffs = _input.ReadBool(); break;
			case 12: launchDelay = _input.ReadFloat(); break;
			case 13: rotateParent = _input.ReadBool(); break;
			default: _input.Skip(); break;
		}
	}
	/// <summary>
	/// Every float and bool is written unconditionally. Only the progression id and the three enums
	/// are left out at their defaults.
	/// </summary>
	public override void Write(ProtoOutput _output) {
		_output.Write(1, aimAngle);
		if (!string.IsNullOrEmpty(weaponProgression_id)) _output.Write(3, weaponProgression_id);
		_output.Write(4, positionOffset);
		_output.Write(5, distanceOffset);
		if (upgradeRef != UpgradeType.None) _output.Write(6, (uint)upgradeRef);
		if (launchType != LaunchType.Fixed) _output.Write(7, (uint)launchType);
		_output.Write(8, targetOffset);
		_output.Write(9, targetMultiplier);
		if (targetType != TargetType.Fixed) _output.Write(10, (uint)targetType);
		_output.Write(11, affectedByBuffs);
		_output.Write(12, launchDelay);
		_output.Write(13, rotateParent);
	}
}
/// <summary>
/// One level of a weapon progression. It holds only a weapon reference, stored under key 2.
/// </summary>
public class WeaponProgressionItem : RakshaItem {
	private WeaponTemplate _weapon;
	[DefaultValue("")] public string weapon_id = "";
	/// <summary>
	/// Resolved by id from the GameConfig weapon database.
	/// </summary>
	[JsonIgnore] public WeaponTemplate weapon { get {
	if (_IsPropertyDirty(_weapon, weapon_id)) {
		_weapon = GetDb<GameConfig>().GetWeaponDatabaseById(weapon_id);
	}
	return _weapon;
    }
        set { weapon_id = value != null ? value.id : string.Empty; _weapon = value; }
    }


	public WeaponProgressionItem(RakshaRoot root) : base(root) {}
	public WeaponProgressionItem() {}
	protected override void ReadKey(int _key, ProtoInput _input) {
		switch (_key) {
			case 2: weapon_id = _input.ReadString(); break;
			default: _input.Skip(); break;
		}
	}
	/// <summary>
	/// With an empty weapon_id this writes no keys at all. Reading such an item back leaves
	/// weapon_id as "".
	/// </summary>
	public override void Write(ProtoOutput _output) {
		if (!string.IsNullOrEmpty(weapon_id)) _output.Write(2, weapon_id);
	}
}
/// <summary>
/// Named progression whose levels are stored as a nested array of WeaponProgressionItem under key
/// 2.
/// </summary>
public class WeaponProgressionTemplate : RakshaItem {
	public string id = "";
	public WeaponProgressionItem[] weaponLevels = new WeaponProgressionItem[0];

	public WeaponProgressionTemplate(RakshaRoot root) : base(root) {}
	public WeaponProgressionTemplate() {}
	protected override void ReadKey(int _key, ProtoInput _input) {
		switch (_key) {
			case 1: id = _input.ReadString(); break;
			// ReadObjects builds the nested items, and the result is cast to the typed array.
			case 2: weaponLevels = (WeaponProgressionItem[])_input.ReadObjects(typeof(WeaponProgressionItem)); break;
			default: _input.Skip(); break;
		}
	}
	public override void Write(ProtoOutput _output) {
		_output.Write(1, id);
		if (weaponLevels != null) _output.Write(2, weaponLevels);
	}
}
/// <summary>
/// Weapon system: a mount position and distance, the hardpoints it carries, and an optional buff
/// applied on hit.
/// </summary>
public class WeaponSystem : RakshaItem {
	[DefaultValue(0f)] public float MountPosition = 0;
	[DefaultValue(0f)] public float MountDistance = 0;
	public WeaponHardpointItem[] weaponHardpoints = new WeaponHardpointItem[0];

	private BuffTemplate _onHitBuff;
	[DefaultValue("")] public string onHitBuff_id = "";
	/// <summary>
	/// Resolved by id from the GameConfig buff database.
	/// </summary>
	[JsonIgnore] public BuffTemplate onHitBuff { get {
	if (_IsPropertyDirty(_onHitBuff, onHitBuff_id)) {
		_onHitBuff = GetDb<GameConfig>().GetBuffDatabaseById(onHitBuff_id);
	}
	return _onHitBuff;
    }
        set { onHitBuff_id = value != null ? value.id : string.Empty; _onHitBuff = value; }
    }


	public WeaponSystem(RakshaRoot root) : base(root) {}
	public WeaponSystem() {}
	protected override void ReadKey(int _key, ProtoInput _input) {
		switch (_key) {
			case 1: MountPosition = _input.ReadFloat(); break;
			case 2: MountDistance = _input.ReadFloat(); break;
			case 3: weaponHardpoints = (WeaponHardpointItem[])_input.ReadObjects(typeof(WeaponHardpointItem)); break;
			case 4: onHitBuff_id = _input.ReadString(); break;
			default: _input.Skip(); break;
		}
	}
	public override void Write(ProtoOutput _output) {
		_output.Write(1, MountPosition);
		_output.Write(2, MountDistance);
		// Hardpoints are written as a nested array. Only a null array is left out, so an empty
		// array is still emitted.
		if (weaponHardpoints != null) _output.Write(3, weaponHardpoints);
		if (!string.IsNullOrEmpty(onHitBuff_id)) _output.Write(4, onHitBuff_id);
	}
}
/// <summary>
/// Two float overrides for a hardpoint's offsets. Both are always written, so a zero override is
/// stored explicitly.
/// </summary>
public class WeaponSystemHardpointOverride : RakshaItem {
	[DefaultValue(0f)] public float positionOffsetOverride = 0;
	[DefaultValue(0f)] public float distanceOffsetOverride = 0;

	public WeaponSystemHardpointOverride(RakshaRoot root) : base(root) {}
	public WeaponSystemHardpointOverride() {}
	protected override void ReadKey(int _key, ProtoInput _input) {
		switch (_key) {
			case 1: positionOffsetOverride = _input.ReadFloat(); break;
			case 2: distanceOffsetOverride = _input.ReadFloat(); break;
			default: _input.Skip(); break;
		}
	}
	public override void Write(ProtoOutput _output) {
		_output.Write(1, positionOffsetOverride);
		_output.Write(2, distanceOffsetOverride);
	}
}
/// <summary>
/// Mount position and distance overrides. Both are always written, even when zero.
/// </summary>
public class WeaponSystemMountPositionOverride : RakshaItem {
	[DefaultValue(0f)] public float mountPosition = 0;
	[DefaultValue(0f)] public float mountDistance = 0;

	public WeaponSystemMountPositionOverride(RakshaRoot root) : base(root) {}
	public WeaponSystemMountPositionOverride() {}
	protected override void ReadKey(int _key, ProtoInput _input) {
		switch (_key) {
			case 1: mountPosition = _input.ReadFloat(); break;
			case 2: mountDistance = _input.ReadFloat(); break;
			default: _input.Skip(); break;
		}
	}
	public override void Write(ProtoOutput _output) {
		_output.Write(1, mountPosition);
		_output.Write(2, mountDistance);
	}
}
/// <summary>
/// Weapon definition: fire rate, shot count and spacing, prefab, projectile, reload, ammo, damage,
/// sound event name, weapon type and an optional colour set.
/// </summary>
public class WeaponTemplate : RakshaItem {
	public string id = "";
	[DefaultValue(0f)] public float rateOfFire = 0;
	[DefaultValue(0)] public int numShots = 0;
	[DefaultValue(0f)] public float shotSpacing = 0;
	[DefaultValue("")] public string prefab = "";

	private ProjectileTemplate _projectile;
	[DefaultValue("")] public string projectile_id = "";
	/// <summary>
	/// Resolved by id from the GameConfig projectile database.
	/// </summary>
	[JsonIgnore] public ProjectileTemplate projectile { get {
	if (_IsPropertyDirty(_projectile, projectile_id)) {
		_projectile = GetDb<GameConfig>().GetProjectileDatabaseById(projectile_id);
	}
	return _projectile;
    }
        set { projectile_id = value != null ? value.id : string.Empty; _projectile = value; }
    }

	[DefaultValue(0f)] public float levelModifier = 0;
	[DefaultValue(0f)] public float reloadTime = 0;
	[DefaultValue(0)] public int ammoCount = 0;
	[DefaultValue(0f)] public float baseDamage = 0;
	/// <summary>
	/// Write emits SFXEvent even when it is empty. An empty value therefore reads back as empty
	/// instead of reverting to the "Shoot" initializer.
	/// </summary>
	[DefaultValue("Shoot")] public string SFXEvent = "Shoot";
	[DefaultValue(WeaponType.Projectile)] public WeaponType type = WeaponType.Projectile;
	/// <summary>
	/// Null by default and written under key 50 only when set. Without key 50 the reader leaves it
	/// null.
	/// </summary>
	[DefaultValue(null)] public ColorTemplate Colors = null;

	public WeaponTemplate(RakshaRoot root) : base(root) {}
	public WeaponTemplate() {}
	/// <summary>
	/// Keys 2 to 4 and 7 have no case and are skipped.
	/// </summary>
	protected override void ReadKey(int _key, ProtoInput _input) {
		switch (_key) {
			case 1: id = _input.ReadString(); break;
			case 5: rateOfFire = _input.ReadFloat(); break;
			case 6: numShots = _input.ReadInt(); break;
			case 8: shotSpacing = _input.ReadFloat(); break;
			case 9: prefab = _input.ReadString(); break;
			case 10: projectile_id = _input.ReadString(); break;
			case 11: levelModifier = _input.ReadFloat(); break;
			case 12: reloadTime = _input.ReadFloat(); break;
			case 13: ammoCount = _input.ReadInt(); break;
			case 14: baseDamage = _input.ReadFloat(); break;
			case 15: SFXEvent = _input.ReadString(); break;
			case 16: type = (WeaponType)_input.ReadUint(); break;
			// A single nested object, read with ReadObject rather than ReadObjects.
			case 50: Colors = (ColorTemplate)_input.ReadObject(typeof(ColorTemplate)); break;
			default: _input.Skip(); break;
		}
	}
	public override void Write(ProtoOutput _output) {
		_output.Write(1, id);
		_output.Write(5, rateOfFire);
		_output.Write(6, numShots);
		_output.Write(8, shotSpacing);
		if (!string.IsNullOrEmpty(prefab)) _output.Write(9, prefab);
		if (!string.IsNullOrEmpty(projectile_id)) _output.Write(10, projectile_id);
		_output.Write(11, levelModifier);
		_output.Write(12, reloadTime);
		_output.Write(13, ammoCount);
		_output.Write(14, baseDamage);
		_output.Write(15, SFXEvent);
		if (type != WeaponType.Projectile) _output.Write(16, (uint)type);
		if (Colors != null) _output.Write(50, Colors, true);
	}
}
/// <summary>
/// One text replacement rule: the word to match, its replacement, and the match mode.
/// </summary>
public class WordSanitizations : RakshaItem {
	[DefaultValue("")] public string BadWord = "";
	[DefaultValue("")] public string ReplacementWord = "";
	[DefaultValue(WordSanitizationMode.Anywhere)] public WordSanitizationMode Mode = WordSanitizationMode.Anywhere;

	public WordSanitizations(RakshaRoot root) : base(root) {}
	public WordSanitizations() {}
	protected override void ReadKey(int _key, ProtoInput _input) {
		switch (_key) {
			case 1: BadWord = _input.ReadString(); break;
			case 2: ReplacementWord = _input.ReadString(); break;
			case 3: Mode = (WordSanitizationMode)_input.ReadUint(); break;
			default: _input.Skip(); break;
		}
	}
	/// <summary>
	/// All three fields are conditional, so a rule with empty words and the Anywhere mode writes no
	/// keys.
	/// </summary>
	public override void Write(ProtoOutput _output) {
		if (!string.IsNullOrEmpty(BadWord)) _output.Write(1, BadWord);
		if (!string.IsNullOrEmpty(ReplacementWord)) _output.Write(2, ReplacementWord);
		if (Mode != WordSanitizationMode.Anywhere) _output.Write(3, (uint)Mode);
	}
}
/// <summary>
/// One balance row pairing a level difference with an XP modifier. Both values are always written.
/// </summary>
public class XPBalanceTableItem : RakshaItem {
	[DefaultValue(0)] public int levelDifferential = 0;
	[DefaultValue(0f)] public float xpModifier = 0;

	public XPBalanceTableItem(RakshaRoot root) : base(root) {}
	public XPBalanceTableItem() {}
	protected override void ReadKey(int _key, ProtoInput _input) {
		switch (_key) {
			case 1: levelDifferential = _input.ReadInt(); break;
			case 2: xpModifier = _input.ReadFloat(); break;
			default: _input.Skip(); break;
		}
	}
	public override void Write(ProtoOutput _output) {
		_output.Write(1, levelDifferential);
		_output.Write(2, xpModifier);
	}
}
/// <summary>
/// Spawn setup for a zone: lists of enemy, rival and boss vehicles, obstacle sequences, spawn
/// intervals and spawn mode.
/// </summary>
public class ZoneFaunaTemplate : RakshaItem {
	public string id = "";

	private VehicleTemplate[] _Enemies;
	/// <summary>
	/// Serialized id list behind Enemies. The resolved array is never stored.
	/// </summary>
	public string[] Enemies_id = new string[0];
	/// <summary>
	/// The cache is filled only while it is null, and there is no staleness check against
	/// Enemies_id. Changing Enemies_id directly after the first read leaves the old array cached,
	/// so assign through the setter to change both.
	/// </summary>
	[JsonIgnore] public VehicleTemplate[] Enemies { get {
	if (_Enemies == null) {
		_Enemies = GetDb<GameConfig>().GetNpcVehicleDatabaseList(Enemies_id);
	}
	return _Enemies;
    }
        // _GetListIds collects each vehicle's id into the serialized list, and the array itself
        // becomes the cache.
        set { Enemies_id = _GetListIds(value, o => o.id); _Enemies = value; }
    }

	private VehicleTemplate[] _Rivals;
	public string[] Rivals_id = new string[0];
	[JsonIgnore] public VehicleTemplate[] Rivals { get {
	if (_Rivals == null) {
		// Rivals use the rival vehicle lookup. Enemies and Bosses use their own lookups, even
		// though all three hold VehicleTemplate.
		_Rivals = GetDb<GameConfig>().GetRivalVehicleDatabaseList(Rivals_id);
	}
	return _Rivals;
    }
        set { Rivals_id = _GetListIds(value, o => o.id); _Rivals = value; }
    }

	private VehicleTemplate[] _Bosses;
	public string[] Bosses_id = new string[0];
	[JsonIgnore] public VehicleTemplate[] Bosses { get {
	if (_Bosses == null) {
		_Bosses = GetDb<GameConfig>().GetBossVehicleDatabaseList(Bosses_id);
	}
	return _Bosses;
    }
        set { Bosses_id = _GetListIds(value, o => o.id); _Bosses = value; }
    }

	private ObstacleSequenceTemplate[] _Obstacles;
	public string[] Obstacles_id = new string[0];
	[JsonIgnore] public ObstacleSequenceTemplate[] Obstacles { get {
	if (_Obstacles == null) {
		// Resolved from the GameConfig obstacle sequence database, with the same fill-once cache
		// as the vehicle lists.
		_Obstacles = GetDb<GameConfig>().GetObstacleSequenceDatabaseList(Obstacles_id);
	}
	return _Obstacles;
    }
        set { Obstacles_id = _GetListIds(value, o => o.id); _Obstacles = value; }
    }

	[DefaultValue(0)] public int MinVehicleSpawnInterval = 0;
	[DefaultValue(0)] public int MaxVehicleSpawnInterval = 0;
	[DefaultValue(0)] public int ObstacleSpawnInterval = 0;
	[DefaultValue(AISpawnMode.StandardLanes)] public AISpawnMode SpawnMode = AISpawnMode.StandardLanes;
	/// <summary>
	/// Defaults to 10000 and is always written, so a stored value of 0 reads back as 0 rather than
	/// the default.
	/// </summary>
	[DefaultValue(10000)] public int InitialNoObstacleInterval = 10000;

	public ZoneFaunaTemplate(RakshaRoot root) : base(root) {}
	public ZoneFaunaTemplate() {}
	protected override void ReadKey(int _key, ProtoInput _input) {
		switch (_key) {
			case 1: id = _input.ReadString(); break;
			case 2: MinVehicleSpawnInterval = _input.ReadInt(); break;
			case 3: MaxVehicleSpawnInterval = _input.ReadInt(); break;
			case 4: ObstacleSpawnInterval = _input.ReadInt(); break;
			// ReadStrings replaces the whole id list. The matching resolved array is not touched
			// here.
			case 5: Enemies_id = _input.ReadStrings(); break;
			case 6: Rivals_id = _input.ReadStrings(); break;
			case 7: Bosses_id = _input.ReadStrings(); break;
			case 8: Obstacles_id = _input.ReadStrings(); break;
			case 9: SpawnMode = (AISpawnMode)_input.ReadUint(); break;
			case 10: InitialNoObstacleInterval = _input.ReadInt(); break;
			default: _input.Skip(); break;
		}
	}
	/// <summary>
	/// The four id arrays are written with no null check, unlike the nested object arrays in the
	/// other records.
	/// </summary>
	public override void Write(ProtoOutput _output) {
		_output.Write(1, id);
		_output.Write(2, MinVehicleSpawnInterval);
		_output.Write(3, MaxVehicleSpawnInterval);
		_output.Write(4, ObstacleSpawnInterval);
		_output.Write(5, Enemies_id);
		_output.Write(6, Rivals_id);
		_output.Write(7, Bosses_id);
		_output.Write(8, Obstacles_id);
		// SpawnMode is omitted only when it equals StandardLanes, which is its initializer.
		if (SpawnMode != AISpawnMode.StandardLanes) _output.Write(9, (uint)SpawnMode);
		_output.Write(10, InitialNoObstacleInterval);
	}
}
}
