using JsonFx.Json;
using System.ComponentModel;
using raksha;

namespace com.torvinex.pangolin.config
{
	/// <summary>
	/// A reward given based on a statistic.
	/// </summary>
	public class StatRewardTemplate : RakshaItem, IStatReward
	{
		/// <summary>
		/// The type of stat awarded.
		/// </summary>
		public StatType stat = StatType.None;

		/// <summary>
		/// The amount awarded.
		/// </summary>
		[DefaultValue(0L)]
		public long amount = 0L;

		/// <summary>
		/// The way the stat amount should be awarded.
		/// </summary>
		[DefaultValue(StatAwardType.Set)]
		public StatAwardType awardType = StatAwardType.Set;
		
		public StatRewardTemplate(RakshaRoot root) : base(root) { }
		public StatRewardTemplate() { }

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch(_key) {
			case 1:
				this.stat = (StatType)_input.ReadUint();
				break;
			case 2:
				this.amount = _input.ReadLong();
				break;
			case 3:
				this.awardType = (StatAwardType)_input.ReadUint();
				break;
			default:
				_input.Skip();
				break;
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			_output.Write(1, (uint)this.stat);
			_output.Write(2, this.amount);
			if(this.awardType != StatAwardType.Set) {
				_output.Write(3, (uint)this.awardType);
			}
		}

		StatType IStatReward.Stat {
			get {
				return this.stat;
			}
		}
		
		StatAwardType IStatReward.AwardType {
			get {
				return this.awardType;
			}
		}
		
		long IStatReward.Amount {
			get {
				return this.amount;
			}
		}

		public string GetTrackingRewardItemGroup() {
			return "StatReward";
		}

		T ISpecificRewardBase.GetDb<T>() {
			return base.GetDb<T>();
		}
	}
}
