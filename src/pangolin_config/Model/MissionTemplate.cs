/*
 * Defines one mission: translated name and description, a Stat with its Scope and an Amount, level
 * bounds, a weighting, a star count, tags, rewards, an optional chest reward and optional event
 * overrides. Name, Desc and ChestReward are stored as id strings and resolved lazily through
 * LangConfig or GameConfig. ReadKey and Write use keys 1 to 23 with gaps at 5, 6, 15, 17 and 19;
 * those numbers, like any unknown key, are skipped on read.
 */
using raksha;
using com.torvinex.sharedlang;
using System.ComponentModel;
using JsonFx.Json;

namespace com.torvinex.pangolin.config
{
	public class MissionTemplate : RakshaItem
	{
		public string id = string.Empty;

		[DefaultValue("")]
		public string Name_id = string.Empty;

		private Translation _Name;

		[JsonIgnore]
		public Translation Name
		{
			get
			{
				if (_IsPropertyDirty(_Name, Name_id))
				{
					// The lookup by Name_id runs only when _IsPropertyDirty returns true; the Desc
					// and ChestReward properties follow the same pattern.
					_Name = GetDb<LangConfig>().GetTranslationById(Name_id);
				}
				return _Name;
			}
			set
			{
				// Clearing with null sets Name_id to empty, so Write omits key 2.
				Name_id = value != null ? value.id : string.Empty;
				_Name = value;
			}
		}

		[DefaultValue("")]
		public string Desc_id = string.Empty;

		private Translation _Desc;

		[JsonIgnore]
		public Translation Desc
		{
			get
			{
				if (_IsPropertyDirty(_Desc, Desc_id))
				{
					_Desc = GetDb<LangConfig>().GetTranslationById(Desc_id);
				}
				return _Desc;
			}
			set
			{
				Desc_id = value != null ? value.id : string.Empty;
				_Desc = value;
			}
		}

		[DefaultValue(StatType.None)]
		public StatType Stat = StatType.None;

		public Resource[] Rewards = new Resource[0];

		[DefaultValue(0)]
		public int Weighting = 0;

		[DefaultValue(0)]
		public int MinLevel = 0;

		/// <summary>
		/// NumStars defaults to 1, not 0, and Write always emits it, so a stored 0 round-trips as 0
		/// rather than falling back to the initializer.
		/// </summary>
		[DefaultValue(1)]
		public int NumStars = 1;

		public MissionTagType[] Tags = new MissionTagType[0];

		[DefaultValue(0)]
		public int MaxLevel = 0;

		[DefaultValue("")]
		public string Icon = string.Empty;

		[DefaultValue(StatScopeType.Global)]
		public StatScopeType Scope = StatScopeType.Global;

		[DefaultValue(false)]
		public bool CompleteOnce = false;

		[DefaultValue(0L)]
		public long Amount = 0;

		[DefaultValue(false)]
		public bool RewardsScaleWithLevel = false;

		[DefaultValue(MissionCategoryType.Legacy)]
		public MissionCategoryType MissionCategory = MissionCategoryType.Legacy;

		[DefaultValue(null)]
		public EventOverridesTemplate EventOverrides;

		[DefaultValue("")]
		public string ChestReward_id = string.Empty;

		private ChestTemplate _ChestReward;

		[JsonIgnore]
		public ChestTemplate ChestReward
		{
			get
			{
				if (_IsPropertyDirty(_ChestReward, ChestReward_id))
				{
					_ChestReward = GetDb<GameConfig>().GetChestDatabaseById(ChestReward_id);
				}
				return _ChestReward;
			}
			set
			{
				ChestReward_id = value != null ? value.id : string.Empty;
				_ChestReward = value;
			}
		}
		

		public MissionTemplate(RakshaRoot root)
			: base(root)
		{
		}

		public MissionTemplate()
		{
		}


		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					id = _input.ReadString();
					break;

				case 2:
					Name_id = _input.ReadString();
					break;

				case 3:
					Desc_id = _input.ReadString();
					break;

				case 4:
					Stat = (StatType)_input.ReadUint();
					break;

				case 7:
					Rewards = (Resource[])_input.ReadObjects(typeof(Resource));
					break;

				case 8:
					Weighting = _input.ReadInt();
					break;

				case 9:
					MinLevel = _input.ReadInt();
					break;

				case 10:
					NumStars = _input.ReadInt();
					break;

				case 11:
					{
						// Key 11 is read as one array of uints and cast element by element to
						// MissionTagType; the loop runs from the last index down but writes each
						// tag at its own index, so order is kept. Each key-11 occurrence handled
						// here replaces Tags with a new array.
						uint[] Tags_RawTmp = _input.ReadUints();
						Tags = new MissionTagType[Tags_RawTmp.Length];
						for (int iTmp = Tags.Length - 1; iTmp >= 0; iTmp--)
						{
							Tags[iTmp] = (MissionTagType)Tags_RawTmp[iTmp];
						}
					}
					break;

				case 12:
					MaxLevel = _input.ReadInt();
					break;

				case 13:
					Icon = _input.ReadString();
					break;

				case 14:
					Scope = (StatScopeType)_input.ReadUint();
					break;

				case 16:
					CompleteOnce = _input.ReadBool();
					break;

				case 18:
					Amount = _input.ReadLong();
					break;

				case 20:
					RewardsScaleWithLevel = _input.ReadBool();
					break;

				case 21:
					MissionCategory = (MissionCategoryType)_input.ReadUint();
					break;

				case 22:
					EventOverrides = (EventOverridesTemplate)_input.ReadObject(typeof(EventOverridesTemplate));
					break;

				case 23:
					ChestReward_id = _input.ReadString();
					break;

				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			_output.Write(1, id);
			if (!string.IsNullOrEmpty(Name_id))
			{
				_output.Write(2, Name_id);
			}
			if (!string.IsNullOrEmpty(Desc_id))
			{
				_output.Write(3, Desc_id);
			}
			// Enum fields are written as uint only when they differ from their defaults (None,
			// Global, Legacy); an omitted key leaves the initializer, which is that same value.
			if (Stat != StatType.None)
			{
				_output.Write(4, (uint)Stat);
			}
			if (Rewards != null)
			{
				_output.Write(7, Rewards);
			}
			_output.Write(8, Weighting);
			_output.Write(9, MinLevel);
			_output.Write(10, NumStars);
			if (Tags != null && Tags.Length > 0)
			{
				// Write emits a separate key-11 entry per tag; an empty or null Tags writes
				// nothing, and reading then leaves the empty-array initializer.
				for (int i = 0, n = Tags.Length; i < n; i++)
				{
					_output.Write(11, (uint)Tags[i]);
				}
			}
			_output.Write(12, MaxLevel);
			if (!string.IsNullOrEmpty(Icon))
			{
				_output.Write(13, Icon);
			}
			if (Scope != StatScopeType.Global)
			{
				_output.Write(14, (uint)Scope);
			}
			// CompleteOnce, Amount and RewardsScaleWithLevel are written even at their default
			// values.
			_output.Write(16, CompleteOnce);
			_output.Write(18, Amount);
			_output.Write(20, RewardsScaleWithLevel);
			if (MissionCategory != MissionCategoryType.Legacy)
			{
				_output.Write(21, (uint)MissionCategory);
			}
			if (EventOverrides != null)
			{
				// The nested overrides object is written only when present; a missing key 22
				// leaves EventOverrides null.
				_output.Write(22, EventOverrides, true);
			}
			if (!string.IsNullOrEmpty(ChestReward_id))
			{
				_output.Write(23, ChestReward_id);
			}
		}
	}
}
