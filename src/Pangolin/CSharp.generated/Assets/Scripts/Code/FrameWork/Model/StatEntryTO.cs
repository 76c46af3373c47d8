/*
 * Pairs a StatType with a long amount, read and written under keys 1 and 3.
 */
using System.ComponentModel;
using raksha;




using com.torvinex.pangolin.config;

namespace com.torvinex.pangolin.model
{    
	public class StatEntryTO : ProtoItem
	{
	
		[DefaultValue(StatType.None)]
		public StatType Stat = StatType.None;	
		[DefaultValue(0L)]
		public long Amount;	
		
		public StatEntryTO(RakshaRoot root) : base(root) {}
		public StatEntryTO() : base() {}

		/// <summary>
		/// Key 2 has no case, so a key 2 found in the input goes to Skip like any other unlisted
		/// key.
		/// </summary>
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
		        
				case 1:
					Stat = (StatType) (_input.ReadUint());
					break;
				

		        
				case 3:
					Amount = _input.ReadLong();
					break;
				
		
				
				default:
					_input.Skip(); 
					break;					
			}
		}
		
		/// <summary>
		/// Stat is left out when it is StatType.None, the same value as its initializer, so an
		/// entry read back without key 1 is still None.
		/// </summary>
		public override void Write(ProtoOutput _output)
		{
		if (Stat != StatType.None)
		{
			_output.Write( 1, (uint)Stat);
		}
			_output.Write( 3, Amount);
		}
	}
}
