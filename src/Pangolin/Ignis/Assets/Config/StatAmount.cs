using JsonFx.Json;
using System.ComponentModel;
using raksha;

namespace com.torvinex.pangolin.config
{
	/// <summary>
	/// The degree of change required to achieve a set stat value.
	/// </summary>
	public class StatAmount : RakshaItem
	{
		/// <summary>
		/// The stat type.
		/// </summary>
		[DefaultValue(StatType.None)]
		public StatType Stat = StatType.None;

		/// <summary>
		/// The change amount.
		/// </summary>
		[DefaultValue(0L)]
		public long Amount = 0L;
		
		public StatAmount(RakshaRoot root) : base(root) { }
		public StatAmount() { }

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch(_key) {
			case 1:
				this.Stat = (StatType)_input.ReadUint();
				break;
			case 2:
				this.Amount = _input.ReadLong();
				break;
			default:
				_input.Skip();
				break;
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			if(this.Stat != StatType.None) {
				_output.Write(1, (uint)this.Stat);
			}
			_output.Write(2, this.Amount);
		}
	}
}
