/*
 * Holds the game's config as one typed array per kind of template, with lookups by id and a keyed
 * binary read and write. ReadKey fills each array from the ProtoInput field of its key. Write
 * emits the arrays under the same keys, plus the version string under key 100 when it is set.
 * Every Get...ById and Get...List method goes through the private static GetById. GetById keeps
 * one ArrayByIdCache per looked-up array in a private field and rebuilds it on the first lookup
 * after that array was replaced, so loading new data needs no explicit cache reset. Lookups that
 * find nothing return null instead of throwing.
 */
using System;
using System.ComponentModel;
using raksha;

namespace com.torvinex.pangolin.config
{
	/// <summary> The game's config database: every template array that the templates look their links up in. </summary>
	public class GameConfig : RakshaDatabase
	{
		/// <summary>
		/// Every array starts empty rather than null. A config whose data never carried a key still
		/// answers lookups (with null), and GetById can read Length on it. ReadKey swaps in a whole
		/// new array for a key rather than adding to the existing one.
		/// </summary>
		public VehicleTemplate[] BossVehicleDatabase = new VehicleTemplate[0];

		public BuffTemplate[] BuffDatabase = new BuffTemplate[0];

		public ChestTemplate[] ChestDatabase = new ChestTemplate[0];

		public DestructionTemplate[] DestructionDatabase = new DestructionTemplate[0];

		public DroneTemplate[] DroneDatabase = new DroneTemplate[0];

		public EventTemplate[] EventDatabase = new EventTemplate[0];

		public FeatureFlag[] FeatureFlagDatabase = new FeatureFlag[0];

		public HolidayFlavour[] HolidayFlavours = new HolidayFlavour[0];

		public HolidayMechanics[] HolidayMechanics = new HolidayMechanics[0];

		public RewardTemplate[] HolidayRewards = new RewardTemplate[0];

		public HolidayTimings[] HolidayTimings = new HolidayTimings[0];

		public InAppPurchaseChestTemplate[] InAppPurchaseChestDatabase = new InAppPurchaseChestTemplate[0];

		public InAppPurchaseSkuTemplate[] InAppPurchaseSkuDatabase = new InAppPurchaseSkuTemplate[0];

		/// <summary>
		/// Several arrays hold VehicleTemplate, and each has its own cache field. An id is searched
		/// only in the array the getter names, so the same id may appear in two of them without
		/// clashing.
		/// </summary>
		public VehicleTemplate[] LeagueBossVehicleDatabase = new VehicleTemplate[0];

		public LoadingScreenConfig[] LoadingScreenConfigs = new LoadingScreenConfig[0];

		public LocalNotificationPayloadTemplate[] LocalNotificationPayloads = new LocalNotificationPayloadTemplate[0];

		public LootTableTemplate[] LootTableDatabase = new LootTableTemplate[0];

		public MissionTemplate[] MissionDatabase = new MissionTemplate[0];

		public MoveSequenceTemplate[] MoveSequenceDatabase = new MoveSequenceTemplate[0];

		public VehicleTemplate[] NpcVehicleDatabase = new VehicleTemplate[0];

		public ObstacleTemplate[] ObstacleDatabase = new ObstacleTemplate[0];

		public ObstacleSequenceTemplate[] ObstacleSequenceDatabase = new ObstacleSequenceTemplate[0];

		public OnboardingFlowTemplate[] OnboardingFlows = new OnboardingFlowTemplate[0];

		public PickupTemplate[] PickupDatabase = new PickupTemplate[0];

		public PlayerBuffTemplate[] PlayerBuffTemplates = new PlayerBuffTemplate[0];

		public PlayerUpgrades[] PlayerUpgradesDatabase = new PlayerUpgrades[0];

		public VehicleTemplate[] PlayerVehicleDatabase = new VehicleTemplate[0];

		public ProjectileTemplate[] ProjectileDatabase = new ProjectileTemplate[0];

		public Requirement[] RequirementDatabase = new Requirement[0];

		public VehicleTemplate[] RivalVehicleDatabase = new VehicleTemplate[0];

		public RoadChunkTemplate[] RoadChunkDatabase = new RoadChunkTemplate[0];

		/// <summary>
		/// Same element type as RoadChunkDatabase, but a separate key (32) and a separate cache, so
		/// overlay ids and chunk ids are kept apart.
		/// </summary>
		public RoadChunkTemplate[] RoadOverlayDatabase = new RoadChunkTemplate[0];

		public ShopItemTemplate[] ShopItems = new ShopItemTemplate[0];

		public SkinConfig[] SkinConfigs = new SkinConfig[0];

		public SubscriptionConfig[] SubscriptionConfigs = new SubscriptionConfig[0];

		public Tag[] Tags = new Tag[0];

		public VehicleTemplate[] TransformationVehicleDatabase = new VehicleTemplate[0];

		public TutorialPhaseTemplate[] TutorialPhases = new TutorialPhaseTemplate[0];

		public VaultTheme[] VaultThemes = new VaultTheme[0];

		public VehicleBodyConfig[] VehicleBodyConfigs = new VehicleBodyConfig[0];

		public WeaponTemplate[] WeaponDatabase = new WeaponTemplate[0];

		public WeaponProgressionTemplate[] WeaponProgressionDatabase = new WeaponProgressionTemplate[0];

		public ZoneTemplate[] ZoneDatabase = new ZoneTemplate[0];

		public ZoneFaunaTemplate[] ZoneFaunaDatabase = new ZoneFaunaTemplate[0];

		/// <summary>
		/// Elements of this array are made by Reward.ReadAndCreate when read, not by a plain new
		/// instance of the element type.
		/// </summary>
		public Reward[] ChestTemplateItems = new Reward[0];

		public HolidayVehicleUpgrade[] holidayVehicleUpgrades = new HolidayVehicleUpgrade[0];

		/// <summary>
		/// Empty by default. Write leaves it out while it is empty or null, so a config read
		/// without key 100 keeps the empty string.
		/// </summary>
		[DefaultValue("")]
		public string version = string.Empty;

		/// <summary>
		/// Lookup caches, one for each array that has a getter. Each is null until its first lookup
		/// and is rebuilt whenever its array field holds a different array object than the one it
		/// was built from.
		/// </summary>
		private ArrayByIdCache bossVehicleDatabaseById;

		private ArrayByIdCache buffDatabaseById;

		private ArrayByIdCache chestDatabaseById;

		private ArrayByIdCache destructionDatabaseById;

		private ArrayByIdCache droneDatabaseById;

		private ArrayByIdCache eventDatabaseById;

		private ArrayByIdCache featureFlagDatabaseById;

		private ArrayByIdCache holidayFlavoursById;

		private ArrayByIdCache holidayMechanicsById;

		private ArrayByIdCache holidayRewardsById;

		private ArrayByIdCache holidayTimingsById;

		private ArrayByIdCache inAppPurchaseChestDatabaseById;

		private ArrayByIdCache inAppPurchaseSkuDatabaseById;

		private ArrayByIdCache leagueBossVehicleDatabaseById;

		private ArrayByIdCache loadingScreenConfigsById;

		private ArrayByIdCache localNotificationPayloadsById;

		private ArrayByIdCache lootTableDatabaseById;

		private ArrayByIdCache missionDatabaseById;

		private ArrayByIdCache moveSequenceDatabaseById;

		private ArrayByIdCache npcVehicleDatabaseById;

		private ArrayByIdCache obstacleDatabaseById;

		private ArrayByIdCache obstacleSequenceDatabaseById;

		private ArrayByIdCache onboardingFlowsById;

		private ArrayByIdCache pickupDatabaseById;

		private ArrayByIdCache playerBuffTemplatesById;

		private ArrayByIdCache playerUpgradesDatabaseById;

		private ArrayByIdCache playerVehicleDatabaseById;

		private ArrayByIdCache projectileDatabaseById;

		private ArrayByIdCache requirementDatabaseById;

		private ArrayByIdCache rivalVehicleDatabaseById;

		private ArrayByIdCache roadChunkDatabaseById;

		private ArrayByIdCache roadOverlayDatabaseById;

		private ArrayByIdCache shopItemsById;

		private ArrayByIdCache skinConfigsById;

		private ArrayByIdCache subscriptionConfigsById;

		private ArrayByIdCache tagsById;

		private ArrayByIdCache transformationVehicleDatabaseById;

		private ArrayByIdCache tutorialPhasesById;

		private ArrayByIdCache vaultThemesById;

		private ArrayByIdCache vehicleBodyConfigsById;

		private ArrayByIdCache weaponDatabaseById;

		private ArrayByIdCache weaponProgressionDatabaseById;

		private ArrayByIdCache zoneDatabaseById;

		private ArrayByIdCache zoneFaunaDatabaseById;

		/// <summary>
		/// Hands the root to the RakshaDatabase base. The arrays still start empty until ReadKey
		/// fills them.
		/// </summary>
		public GameConfig(RakshaRoot root) : base(root)
		{
		}

		/// <summary>
		/// Builds an empty config without giving the base a root.
		/// </summary>
		public GameConfig()
		{
		}

		/// <summary>
		/// List getters map each id through the same GetById as the single getters and share that
		/// array's cache. The result has the same length and order as ids, with null where an id is
		/// null or absent. For example, ["a", "x"] with only "a" present yields [itemA, null].
		/// Array.ConvertAll throws ArgumentNullException if ids itself is null.
		/// </summary>
		public VehicleTemplate[] GetBossVehicleDatabaseList(string[] ids)
		{
			// The lambda passes a ref to the instance field itself, so a cache built during this
			// call stays on this config for later calls.
			return Array.ConvertAll(ids, id => GetById(this.BossVehicleDatabase, ref this.bossVehicleDatabaseById, id, item => item.id));
		}

		/// <summary>
		/// Returns null for a null or unknown id. The first call after the array was replaced
		/// builds the whole cache; later calls are a single dictionary lookup.
		/// </summary>
		public BuffTemplate GetBuffDatabaseById(string id)
		{
			return GetById(this.BuffDatabase, ref this.buffDatabaseById, id, item => item.id);
		}

		public BuffTemplate[] GetBuffDatabaseList(string[] ids)
		{
			return Array.ConvertAll(ids, id => GetById(this.BuffDatabase, ref this.buffDatabaseById, id, item => item.id));
		}

		public ChestTemplate GetChestDatabaseById(string id)
		{
			return GetById(this.ChestDatabase, ref this.chestDatabaseById, id, item => item.id);
		}

		public DestructionTemplate GetDestructionDatabaseById(string id)
		{
			return GetById(this.DestructionDatabase, ref this.destructionDatabaseById, id, item => item.id);
		}

		public DroneTemplate GetDroneDatabaseById(string id)
		{
			return GetById(this.DroneDatabase, ref this.droneDatabaseById, id, item => item.id);
		}

		public EventTemplate GetEventDatabaseById(string id)
		{
			return GetById(this.EventDatabase, ref this.eventDatabaseById, id, item => item.id);
		}

		public FeatureFlag GetFeatureFlagDatabaseById(string id)
		{
			return GetById(this.FeatureFlagDatabase, ref this.featureFlagDatabaseById, id, item => item.id);
		}

		public HolidayFlavour GetHolidayFlavourById(string id)
		{
			return GetById(this.HolidayFlavours, ref this.holidayFlavoursById, id, item => item.id);
		}

		public HolidayMechanics GetHolidayMechanicById(string id)
		{
			return GetById(this.HolidayMechanics, ref this.holidayMechanicsById, id, item => item.id);
		}

		public RewardTemplate[] GetHolidayRewardsList(string[] ids)
		{
			return Array.ConvertAll(ids, id => GetById(this.HolidayRewards, ref this.holidayRewardsById, id, item => item.id));
		}

		public HolidayTimings GetHolidayTimingById(string id)
		{
			return GetById(this.HolidayTimings, ref this.holidayTimingsById, id, item => item.id);
		}

		public InAppPurchaseChestTemplate[] GetInAppPurchaseChestDatabaseList(string[] ids)
		{
			return Array.ConvertAll(ids, id => GetById(this.InAppPurchaseChestDatabase, ref this.inAppPurchaseChestDatabaseById, id, item => item.id));
		}

		public InAppPurchaseSkuTemplate GetInAppPurchaseSkuDatabaseById(string id)
		{
			return GetById(this.InAppPurchaseSkuDatabase, ref this.inAppPurchaseSkuDatabaseById, id, item => item.id);
		}

		public VehicleTemplate GetLeagueBossVehicleDatabaseById(string id)
		{
			return GetById(this.LeagueBossVehicleDatabase, ref this.leagueBossVehicleDatabaseById, id, item => item.id);
		}

		public LoadingScreenConfig GetLoadingScreenConfigById(string id)
		{
			return GetById(this.LoadingScreenConfigs, ref this.loadingScreenConfigsById, id, item => item.id);
		}

		public LocalNotificationPayloadTemplate GetLocalNotificationPayloadById(string id)
		{
			return GetById(this.LocalNotificationPayloads, ref this.localNotificationPayloadsById, id, item => item.id);
		}

		public LocalNotificationPayloadTemplate[] GetLocalNotificationPayloadsList(string[] ids)
		{
			return Array.ConvertAll(ids, id => GetById(this.LocalNotificationPayloads, ref this.localNotificationPayloadsById, id, item => item.id));
		}

		public LootTableTemplate GetLootTableDatabaseById(string id)
		{
			return GetById(this.LootTableDatabase, ref this.lootTableDatabaseById, id, item => item.id);
		}

		public MissionTemplate[] GetMissionDatabaseList(string[] ids)
		{
			return Array.ConvertAll(ids, id => GetById(this.MissionDatabase, ref this.missionDatabaseById, id, item => item.id));
		}

		public MoveSequenceTemplate GetMoveSequenceDatabaseById(string id)
		{
			return GetById(this.MoveSequenceDatabase, ref this.moveSequenceDatabaseById, id, item => item.id);
		}

		public VehicleTemplate GetNpcVehicleDatabaseById(string id)
		{
			return GetById(this.NpcVehicleDatabase, ref this.npcVehicleDatabaseById, id, item => item.id);
		}

		public VehicleTemplate[] GetNpcVehicleDatabaseList(string[] ids)
		{
			return Array.ConvertAll(ids, id => GetById(this.NpcVehicleDatabase, ref this.npcVehicleDatabaseById, id, item => item.id));
		}

		public ObstacleTemplate GetObstacleDatabaseById(string id)
		{
			return GetById(this.ObstacleDatabase, ref this.obstacleDatabaseById, id, item => item.id);
		}

		public ObstacleSequenceTemplate GetObstacleSequenceDatabaseById(string id)
		{
			return GetById(this.ObstacleSequenceDatabase, ref this.obstacleSequenceDatabaseById, id, item => item.id);
		}

		public ObstacleSequenceTemplate[] GetObstacleSequenceDatabaseList(string[] ids)
		{
			return Array.ConvertAll(ids, id => GetById(this.ObstacleSequenceDatabase, ref this.obstacleSequenceDatabaseById, id, item => item.id));
		}

		public OnboardingFlowTemplate GetOnboardingFlowById(string id)
		{
			return GetById(this.OnboardingFlows, ref this.onboardingFlowsById, id, item => item.id);
		}

		public OnboardingFlowTemplate[] GetOnboardingFlowsList(string[] ids)
		{
			return Array.ConvertAll(ids, id => GetById(this.OnboardingFlows, ref this.onboardingFlowsById, id, item => item.id));
		}

		public PickupTemplate GetPickupDatabaseById(string id)
		{
			return GetById(this.PickupDatabase, ref this.pickupDatabaseById, id, item => item.id);
		}

		/// <summary>
		/// This array is keyed by the Id member rather than id, as ShopItems is below, so its cache
		/// entries take their keys from Id.
		/// </summary>
		public PlayerBuffTemplate GetPlayerBuffTemplateById(string id)
		{
			return GetById(this.PlayerBuffTemplates, ref this.playerBuffTemplatesById, id, item => item.Id);
		}

		public PlayerUpgrades GetPlayerUpgradesDatabaseById(string id)
		{
			return GetById(this.PlayerUpgradesDatabase, ref this.playerUpgradesDatabaseById, id, item => item.id);
		}

		public VehicleTemplate GetPlayerVehicleDatabaseById(string id)
		{
			return GetById(this.PlayerVehicleDatabase, ref this.playerVehicleDatabaseById, id, item => item.id);
		}

		public ProjectileTemplate GetProjectileDatabaseById(string id)
		{
			return GetById(this.ProjectileDatabase, ref this.projectileDatabaseById, id, item => item.id);
		}

		public Requirement GetRequirementDatabaseById(string id)
		{
			return GetById(this.RequirementDatabase, ref this.requirementDatabaseById, id, item => item.id);
		}

		public Requirement[] GetRequirementDatabaseList(string[] ids)
		{
			return Array.ConvertAll(ids, id => GetById(this.RequirementDatabase, ref this.requirementDatabaseById, id, item => item.id));
		}

		public VehicleTemplate[] GetRivalVehicleDatabaseList(string[] ids)
		{
			return Array.ConvertAll(ids, id => GetById(this.RivalVehicleDatabase, ref this.rivalVehicleDatabaseById, id, item => item.id));
		}

		public RoadChunkTemplate GetRoadChunkDatabaseById(string id)
		{
			return GetById(this.RoadChunkDatabase, ref this.roadChunkDatabaseById, id, item => item.id);
		}

		public RoadChunkTemplate[] GetRoadChunkDatabaseList(string[] ids)
		{
			return Array.ConvertAll(ids, id => GetById(this.RoadChunkDatabase, ref this.roadChunkDatabaseById, id, item => item.id));
		}

		public RoadChunkTemplate[] GetRoadOverlayDatabaseList(string[] ids)
		{
			return Array.ConvertAll(ids, id => GetById(this.RoadOverlayDatabase, ref this.roadOverlayDatabaseById, id, item => item.id));
		}

		public ShopItemTemplate GetShopItemById(string id)
		{
			return GetById(this.ShopItems, ref this.shopItemsById, id, item => item.Id);
		}

		public ShopItemTemplate[] GetShopItemsList(string[] ids)
		{
			return Array.ConvertAll(ids, id => GetById(this.ShopItems, ref this.shopItemsById, id, item => item.Id));
		}

		/// <summary>
		/// The uint is boxed into the object key. A boxed key equals a cached one only when item.id
		/// also boxes to a uint of the same value, because boxed values of different numeric types
		/// are never equal.
		/// </summary>
		public SkinConfig GetSkinConfigById(uint id)
		{
			return GetById(this.SkinConfigs, ref this.skinConfigsById, id, item => item.id);
		}

		public SubscriptionConfig GetSubscriptionConfigById(string id)
		{
			return GetById(this.SubscriptionConfigs, ref this.subscriptionConfigsById, id, item => item.id);
		}

		public Tag GetTagById(string id)
		{
			return GetById(this.Tags, ref this.tagsById, id, item => item.id);
		}

		public VehicleTemplate GetTransformationVehicleDatabaseById(string id)
		{
			return GetById(this.TransformationVehicleDatabase, ref this.transformationVehicleDatabaseById, id, item => item.id);
		}

		public TutorialPhaseTemplate[] GetTutorialPhasesList(string[] ids)
		{
			return Array.ConvertAll(ids, id => GetById(this.TutorialPhases, ref this.tutorialPhasesById, id, item => item.id));
		}

		public VaultTheme GetVaultThemeById(string id)
		{
			return GetById(this.VaultThemes, ref this.vaultThemesById, id, item => item.id);
		}

		/// <summary>
		/// The same boxing rule as GetSkinConfigById applies to this uint key.
		/// </summary>
		public VehicleBodyConfig GetVehicleBodyConfigById(uint id)
		{
			return GetById(this.VehicleBodyConfigs, ref this.vehicleBodyConfigsById, id, item => item.id);
		}

		public WeaponTemplate GetWeaponDatabaseById(string id)
		{
			return GetById(this.WeaponDatabase, ref this.weaponDatabaseById, id, item => item.id);
		}

		public WeaponProgressionTemplate GetWeaponProgressionDatabaseById(string id)
		{
			return GetById(this.WeaponProgressionDatabase, ref this.weaponProgressionDatabaseById, id, item => item.id);
		}

		public ZoneTemplate GetZoneDatabaseById(string id)
		{
			return GetById(this.ZoneDatabase, ref this.zoneDatabaseById, id, item => item.id);
		}

		public ZoneTemplate[] GetZoneDatabaseList(string[] ids)
		{
			return Array.ConvertAll(ids, id => GetById(this.ZoneDatabase, ref this.zoneDatabaseById, id, item => item.id));
		}

		public ZoneFaunaTemplate GetZoneFaunaDatabaseById(string id)
		{
			return GetById(this.ZoneFaunaDatabase, ref this.zoneFaunaDatabaseById, id, item => item.id);
		}

		/// <summary> The item of that id in the array, through a cache that is built again when the array is replaced. </summary>
		private static T GetById<T>(T[] items, ref ArrayByIdCache cache, object id, Func<T, object> getId) where T : class
		{
			// A null id is answered before the cache is touched, because the dictionary throws on
			// a null key.
			if (id == null)
			{
				return null;
			}
			// The cache is tied to the array object by reference. Assigning a new array, as
			// ReadKey does, forces a rebuild here. Changing an element inside the same array is
			// not seen until the array itself is replaced.
			if (cache == null || !cache.IsValidFor(items))
			{
				// The new cache replaces the caller's field through the ref parameter. It is sized
				// to the array length, so filling it does not regrow the dictionary.
				cache = new ArrayByIdCache(items, items.Length);
				foreach (T item in items)
				{
					// Null slots are passed over, so an array with gaps still builds. An item
					// whose key comes back null would make the dictionary throw.
					if (item != null)
					{
						// The indexer overwrites, so with duplicate ids the later item wins. For
						// ids "a", "b", "a", a lookup of "a" returns the third item.
						cache[getId(item)] = item;
					}
				}
			}
			object found;
			// The bool result is not needed: on a miss TryGetValue leaves found null.
			cache.TryGetValue(id, out found);
			// The as cast passes that null through as the result. Hits are always items of T,
			// since only this array's items were put into this cache.
			return found as T;
		}

		/// <summary>
		/// The version string as last read from key 100 or set through SetVersion.
		/// </summary>
		public override string GetVersion()
		{
			return this.version;
		}

		/// <summary>
		/// Stored as given. A null or empty value makes Write leave key 100 out.
		/// </summary>
		public override void SetVersion(string ver)
		{
			this.version = ver;
		}

		/// <summary>
		/// Handles one field: _key names it, and its value comes next in _input. Each known key
		/// replaces one array with a freshly read one. The casts hold because ReadObjects builds
		/// its result with Array.CreateInstance of the element type passed in.
		/// </summary>
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			// A key met twice keeps only the last array, since each case assigns rather than
			// appends. The old array's cache is then dropped at the next lookup by the reference
			// check in GetById.
			case 1:
				this.BossVehicleDatabase = (VehicleTemplate[])_input.ReadObjects(typeof(VehicleTemplate));
				break;
			case 2:
				this.BuffDatabase = (BuffTemplate[])_input.ReadObjects(typeof(BuffTemplate));
				break;
			case 3:
				this.ChestDatabase = (ChestTemplate[])_input.ReadObjects(typeof(ChestTemplate));
				break;
			case 4:
				this.DestructionDatabase = (DestructionTemplate[])_input.ReadObjects(typeof(DestructionTemplate));
				break;
			case 5:
				this.DroneDatabase = (DroneTemplate[])_input.ReadObjects(typeof(DroneTemplate));
				break;
			case 6:
				this.EventDatabase = (EventTemplate[])_input.ReadObjects(typeof(EventTemplate));
				break;
			case 7:
				this.FeatureFlagDatabase = (FeatureFlag[])_input.ReadObjects(typeof(FeatureFlag));
				break;
			case 8:
				this.HolidayFlavours = (HolidayFlavour[])_input.ReadObjects(typeof(HolidayFlavour));
				break;
			case 9:
				this.HolidayMechanics = (HolidayMechanics[])_input.ReadObjects(typeof(HolidayMechanics));
				break;
			case 10:
				this.HolidayRewards = (RewardTemplate[])_input.ReadObjects(typeof(RewardTemplate));
				break;
			case 11:
				this.HolidayTimings = (HolidayTimings[])_input.ReadObjects(typeof(HolidayTimings));
				break;
			case 12:
				this.InAppPurchaseChestDatabase = (InAppPurchaseChestTemplate[])_input.ReadObjects(typeof(InAppPurchaseChestTemplate));
				break;
			case 13:
				this.InAppPurchaseSkuDatabase = (InAppPurchaseSkuTemplate[])_input.ReadObjects(typeof(InAppPurchaseSkuTemplate));
				break;
			case 14:
				this.LeagueBossVehicleDatabase = (VehicleTemplate[])_input.ReadObjects(typeof(VehicleTemplate));
				break;
			case 15:
				this.LoadingScreenConfigs = (LoadingScreenConfig[])_input.ReadObjects(typeof(LoadingScreenConfig));
				break;
			case 16:
				this.LocalNotificationPayloads = (LocalNotificationPayloadTemplate[])_input.ReadObjects(typeof(LocalNotificationPayloadTemplate));
				break;
			case 17:
				this.LootTableDatabase = (LootTableTemplate[])_input.ReadObjects(typeof(LootTableTemplate));
				break;
			case 18:
				this.MissionDatabase = (MissionTemplate[])_input.ReadObjects(typeof(MissionTemplate));
				break;
			case 19:
				this.MoveSequenceDatabase = (MoveSequenceTemplate[])_input.ReadObjects(typeof(MoveSequenceTemplate));
				break;
			case 20:
				this.NpcVehicleDatabase = (VehicleTemplate[])_input.ReadObjects(typeof(VehicleTemplate));
				break;
			case 21:
				this.ObstacleDatabase = (ObstacleTemplate[])_input.ReadObjects(typeof(ObstacleTemplate));
				break;
			case 22:
				this.ObstacleSequenceDatabase = (ObstacleSequenceTemplate[])_input.ReadObjects(typeof(ObstacleSequenceTemplate));
				break;
			case 23:
				this.OnboardingFlows = (OnboardingFlowTemplate[])_input.ReadObjects(typeof(OnboardingFlowTemplate));
				break;
			case 24:
				this.PickupDatabase = (PickupTemplate[])_input.ReadObjects(typeof(PickupTemplate));
				break;
			case 25:
				this.PlayerBuffTemplates = (PlayerBuffTemplate[])_input.ReadObjects(typeof(PlayerBuffTemplate));
				break;
			case 26:
				this.PlayerUpgradesDatabase = (PlayerUpgrades[])_input.ReadObjects(typeof(PlayerUpgrades));
				break;
			case 27:
				this.PlayerVehicleDatabase = (VehicleTemplate[])_input.ReadObjects(typeof(VehicleTemplate));
				break;
			case 28:
				this.ProjectileDatabase = (ProjectileTemplate[])_input.ReadObjects(typeof(ProjectileTemplate));
				break;
			case 29:
				// Requirement elements are made and read by Requirement.ReadAndCreate, which
				// starts at each element's length, instead of by a plain new Requirement.
				this.RequirementDatabase = (Requirement[])_input.ReadObjects(typeof(Requirement), Requirement.ReadAndCreate);
				break;
			case 30:
				this.RivalVehicleDatabase = (VehicleTemplate[])_input.ReadObjects(typeof(VehicleTemplate));
				break;
			case 31:
				this.RoadChunkDatabase = (RoadChunkTemplate[])_input.ReadObjects(typeof(RoadChunkTemplate));
				break;
			case 32:
				this.RoadOverlayDatabase = (RoadChunkTemplate[])_input.ReadObjects(typeof(RoadChunkTemplate));
				break;
			case 33:
				this.ShopItems = (ShopItemTemplate[])_input.ReadObjects(typeof(ShopItemTemplate));
				break;
			case 34:
				this.SkinConfigs = (SkinConfig[])_input.ReadObjects(typeof(SkinConfig));
				break;
			case 35:
				this.SubscriptionConfigs = (SubscriptionConfig[])_input.ReadObjects(typeof(SubscriptionConfig));
				break;
			case 36:
				this.Tags = (Tag[])_input.ReadObjects(typeof(Tag));
				break;
			case 37:
				this.TransformationVehicleDatabase = (VehicleTemplate[])_input.ReadObjects(typeof(VehicleTemplate));
				break;
			case 38:
				this.TutorialPhases = (TutorialPhaseTemplate[])_input.ReadObjects(typeof(TutorialPhaseTemplate));
				break;
			case 39:
				this.VaultThemes = (VaultTheme[])_input.ReadObjects(typeof(VaultTheme));
				break;
			case 40:
				this.VehicleBodyConfigs = (VehicleBodyConfig[])_input.ReadObjects(typeof(VehicleBodyConfig));
				break;
			case 41:
				this.WeaponDatabase = (WeaponTemplate[])_input.ReadObjects(typeof(WeaponTemplate));
				break;
			case 42:
				this.WeaponProgressionDatabase = (WeaponProgressionTemplate[])_input.ReadObjects(typeof(WeaponProgressionTemplate));
				break;
			case 43:
				this.ZoneDatabase = (ZoneTemplate[])_input.ReadObjects(typeof(ZoneTemplate));
				break;
			case 44:
				this.ZoneFaunaDatabase = (ZoneFaunaTemplate[])_input.ReadObjects(typeof(ZoneFaunaTemplate));
				break;
			case 45:
				// The same factory pattern as key 29: Reward.ReadAndCreate builds each element of
				// ChestTemplateItems.
				this.ChestTemplateItems = (Reward[])_input.ReadObjects(typeof(Reward), Reward.ReadAndCreate);
				break;
			case 46:
				this.holidayVehicleUpgrades = (HolidayVehicleUpgrade[])_input.ReadObjects(typeof(HolidayVehicleUpgrade));
				break;
			// The version sits at key 100, apart from the template keys 1 to 46, and is read as a
			// length-delimited UTF-8 string.
			case 100:
				this.version = _input.ReadString();
				break;
			default:
				// Unknown keys are passed over by the wire type of their header, so data carrying
				// fields this class lacks still loads. A wire type that Skip does not know throws
				// FormatException.
				_input.Skip();
				break;
			}
		}

		/// <summary>
		/// Writes every array under the same key ReadKey reads it from. A key changed on one side
		/// only would drop that data on reading or send it to another case.
		/// </summary>
		public override void Write(ProtoOutput _output)
		{
			// Writes follow key order from 1 upward. ReadKey does not depend on that order,
			// because it switches on each key as it comes.
			_output.Write(1U, this.BossVehicleDatabase);
			_output.Write(2U, this.BuffDatabase);
			_output.Write(3U, this.ChestDatabase);
			_output.Write(4U, this.DestructionDatabase);
			_output.Write(5U, this.DroneDatabase);
			_output.Write(6U, this.EventDatabase);
			_output.Write(7U, this.FeatureFlagDatabase);
			_output.Write(8U, this.HolidayFlavours);
			_output.Write(9U, this.HolidayMechanics);
			_output.Write(10U, this.HolidayRewards);
			_output.Write(11U, this.HolidayTimings);
			_output.Write(12U, this.InAppPurchaseChestDatabase);
			_output.Write(13U, this.InAppPurchaseSkuDatabase);
			_output.Write(14U, this.LeagueBossVehicleDatabase);
			_output.Write(15U, this.LoadingScreenConfigs);
			_output.Write(16U, this.LocalNotificationPayloads);
			_output.Write(17U, this.LootTableDatabase);
			_output.Write(18U, this.MissionDatabase);
			_output.Write(19U, this.MoveSequenceDatabase);
			_output.Write(20U, this.NpcVehicleDatabase);
			_output.Write(21U, this.ObstacleDatabase);
			_output.Write(22U, this.ObstacleSequenceDatabase);
			_output.Write(23U, this.OnboardingFlows);
			_output.Write(24U, this.PickupDatabase);
			_output.Write(25U, this.PlayerBuffTemplates);
			_output.Write(26U, this.PlayerUpgradesDatabase);
			_output.Write(27U, this.PlayerVehicleDatabase);
			_output.Write(28U, this.ProjectileDatabase);
			_output.Write(29U, this.RequirementDatabase);
			_output.Write(30U, this.RivalVehicleDatabase);
			_output.Write(31U, this.RoadChunkDatabase);
			_output.Write(32U, this.RoadOverlayDatabase);
			_output.Write(33U, this.ShopItems);
			_output.Write(34U, this.SkinConfigs);
			_output.Write(35U, this.SubscriptionConfigs);
			_output.Write(36U, this.Tags);
			_output.Write(37U, this.TransformationVehicleDatabase);
			_output.Write(38U, this.TutorialPhases);
			_output.Write(39U, this.VaultThemes);
			_output.Write(40U, this.VehicleBodyConfigs);
			_output.Write(41U, this.WeaponDatabase);
			_output.Write(42U, this.WeaponProgressionDatabase);
			_output.Write(43U, this.ZoneDatabase);
			_output.Write(44U, this.ZoneFaunaDatabase);
			_output.Write(45U, this.ChestTemplateItems);
			_output.Write(46U, this.holidayVehicleUpgrades);
			// Only a non-empty version is written. SetVersion(null) or an empty string leaves key
			// 100 out, and a reader then keeps its empty default.
			if (!string.IsNullOrEmpty(this.version))
			{
				_output.Write(100U, this.version);
			}
		}
	}
}
