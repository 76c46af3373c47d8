/*
 * Describes a timed player buff. It holds percentage bonuses to key and job recharge rates, to
 * end-of-race soft currency, premium and XP, and a permanent cash bonus. It also holds a duration,
 * a race limit, a stacking flag and an optional Tag. ReadKey fills the fields from numbered keys
 * and Write emits the same keys, so each field's number and its read and write method must stay
 * paired. The Tag object is looked up from GameConfig by Tag_id on demand.
 */
using System.ComponentModel;
using JsonFx.Json;
using com.torvinex.pangolin.config;
using com.torvinex.sharedlang;
using raksha;
namespace com.torvinex.pangolin.config
{
	public class PlayerBuffTemplate : RakshaItem
	{
		[JsonIgnore]
		public Tag Tag
		{
			get
			{
				// Looks the Tag up again through GetTagById only when _IsPropertyDirty flags the
				// cache against Tag_id; otherwise the cached Tag is returned.
				if(_IsPropertyDirty( _Tag, Tag_id )) { _Tag = GetDb<GameConfig>().GetTagById( Tag_id ); }
				return _Tag;
			}
			set
			{
				Tag_id = value != null ? value.id : string.Empty; _Tag = value;
			}
		}
		private Tag _Tag;
		public string Id = string.Empty;
		[DefaultValue(0)]
		public int KeyRechargeRateBonusPercent = 0;
		[DefaultValue(0)]
		public int EndOfRaceSoftCurrency1BonusPercent = 0;
		[DefaultValue(0)]
		public int DurationSeconds = 0;
		[DefaultValue(0)]
		public int EndOfRacePremiumBonusPercent = 0;
		[DefaultValue(0)]
		public int EndOfRaceXPBonusPercent = 0;
		[DefaultValue(0)]
		public int JobRechargeRateBonusPercent = 0;
		[DefaultValue(false)]
		public bool AddToExistingBuff = false;
		[DefaultValue("")]
		public string Tag_id = string.Empty;
		[DefaultValue(0)]
		public int PermanentCashBonusPercent = 0;
		[DefaultValue(0)]
		public int RaceAmountLimit = 0;
		public PlayerBuffTemplate(RakshaRoot root) : base(root) { }
		public PlayerBuffTemplate() : base() { }
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			// Keys with no case here are skipped, so a record that carries keys this class does
			// not know still reads; any field whose key is absent keeps its initial value.
			switch (_key) {
				case 1:
					Id = _input.ReadString();
					break;
				case 2:
					KeyRechargeRateBonusPercent = _input.ReadIntZ();
					break;
				case 3:
					EndOfRaceSoftCurrency1BonusPercent = _input.ReadIntZ();
					break;
				case 4:
					DurationSeconds = _input.ReadIntZ();
					break;
				case 5:
					EndOfRacePremiumBonusPercent = _input.ReadIntZ();
					break;
				case 6:
					EndOfRaceXPBonusPercent = _input.ReadIntZ();
					break;
				case 7:
					JobRechargeRateBonusPercent = _input.ReadIntZ();
					break;
				case 8:
					AddToExistingBuff = _input.ReadBool();
					break;
				case 9:
					Tag_id = _input.ReadString();
					break;
				case 10:
					PermanentCashBonusPercent = _input.ReadIntZ();
					break;
				case 11:
					RaceAmountLimit = _input.ReadIntZ();
					break;
				default:
					_input.Skip();
					break;
			}
		}
		public override void Write(ProtoOutput _output)
		{
			_output.Write( 1, Id );
			_output.WriteZ( 2, KeyRechargeRateBonusPercent );
			_output.WriteZ( 3, EndOfRaceSoftCurrency1BonusPercent );
			_output.WriteZ( 4, DurationSeconds );
			_output.WriteZ( 5, EndOfRacePremiumBonusPercent );
			_output.WriteZ( 6, EndOfRaceXPBonusPercent );
			_output.WriteZ( 7, JobRechargeRateBonusPercent );
			_output.Write( 8, AddToExistingBuff );
			// Tag_id is the only optional field on write: an empty id is left out, and reading
			// that record back leaves Tag_id at its empty default.
			if(!string.IsNullOrEmpty( Tag_id )) { _output.Write( 9, Tag_id ); }
			_output.WriteZ( 10, PermanentCashBonusPercent );
			_output.WriteZ( 11, RaceAmountLimit );
		}
	}
}
