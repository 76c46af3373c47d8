/*
 * Carries one shop item entry (an id, a chest index, a show date and a removed-because-purchased
 * flag) under keys 1 to 4.
 */
using System.ComponentModel;
using raksha;




using com.torvinex.pangolin.config;

namespace com.torvinex.pangolin.model
{    
	public class ShopItemRecordTO : ProtoItem
	{
	
		[DefaultValue("")]
		public string shopItemId = string.Empty;	
		[DefaultValue(0)]
		public int chestIndex;	
		[DefaultValue(0L)]
		public long showDate;	
		[DefaultValue(false)]
		public bool removedBecausePurchased;	
		
		public ShopItemRecordTO(RakshaRoot root) : base(root) {}
		public ShopItemRecordTO() : base() {}

		/// <summary>
		/// chestIndex is read with ReadIntZ while showDate is read with plain ReadLong. Write
		/// mirrors each choice with WriteZ and Write, so the reader and writer of a key must change
		/// together.
		/// </summary>
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
		        
				case 1:
					shopItemId = _input.ReadString();
					break;
				
		        
				case 2:
					chestIndex = _input.ReadIntZ();
					break;
				
		        
				case 3:
					showDate = _input.ReadLong();
					break;
				
		        
				case 4:
					removedBecausePurchased = _input.ReadBool();
					break;
				
		
				
				default:
					_input.Skip(); 
					break;					
			}
		}
		
		/// <summary>
		/// Only shopItemId is skipped, and only when empty. chestIndex, showDate and the flag are
		/// written even when they are zero or false.
		/// </summary>
		public override void Write(ProtoOutput _output)
		{
		if (! string.IsNullOrEmpty(shopItemId))
		{
			_output.Write( 1, shopItemId);
		}
			_output.WriteZ( 2, chestIndex);
			_output.Write( 3, showDate);
			_output.Write( 4, removedBecausePurchased);
		}
	}
}
