using JsonFx.Json;
using System.ComponentModel;
using raksha;

namespace com.torvinex.pangolin.config
{
	/// <summary>
	/// A statistic condition.
	/// </summary>
	public class StatCondition : RakshaItem
	{
		/// <summary>
		/// The type of the stat condition.
		/// </summary>
		[DefaultValue(StatType.None)]
		public StatType Stat = StatType.None;

		/// <summary>
		/// The id of the game object targeted by condition.
		/// </summary>
		[DefaultValue("")]
		public string Id = string.Empty;
		
		/// <summary>
		/// The equality test to use.
		/// </summary>
		[DefaultValue(EqualityType.EqualTo)]
		public EqualityType Test = EqualityType.EqualTo;

		/// <summary>
		/// The scope of the condition.
		/// </summary>
		[DefaultValue(StatScopeType.Global)]
		public StatScopeType Scope = StatScopeType.Global;

		/// <summary>
		/// The amount to compare to.
		/// </summary>
		[DefaultValue(0L)]
		public long Amount = 0L;
		
		public StatCondition(RakshaRoot root) : base(root) { }
		public StatCondition() { }

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch(_key) {
			case 5:
				this.Stat = (StatType)_input.ReadUint();
				break;
			case 7:
				this.Test = (EqualityType)_input.ReadUint();
				break;
			case 8:
				this.Scope = (StatScopeType)_input.ReadUint();
				break;
			case 9:
				this.Amount = _input.ReadLong();
				break;
			case 10:
				this.Id = _input.ReadString();
				break;
			default:
				_input.Skip();
				break;
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			if(this.Stat != StatType.None) {
				_output.Write(5, (uint)this.Stat);
			}
			if(this.Test != EqualityType.EqualTo) {
				_output.Write(7, (uint)this.Test);
			}
			if(this.Scope != StatScopeType.Global) {
				_output.Write(8, (uint)this.Scope);
			}
			_output.Write(9, this.Amount);
			if(!string.IsNullOrEmpty(this.Id)) {
				_output.Write(10, this.Id);
			}
		}
	}
}
