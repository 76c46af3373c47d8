/*
 * Stores purchase data for one shop item: an id string, a count, a last timestamp and a
 * record-type enum. These travel under keys 1 to 4 through the plain readers and writers, not the
 * Z variants.
 */
using System.ComponentModel;
using raksha;




using com.torvinex.pangolin.config;

namespace com.torvinex.pangolin.model
{    
	public class PurchaseRecord : ProtoItem
	{
	
		[DefaultValue("")]
		public string ShopItemId = string.Empty;	
		[DefaultValue(0)]
		public int PurchaseCount;	
		[DefaultValue(0L)]
		public long LastPurchaseTs;	
		[DefaultValue(PurchaseRecordType.ShopItemId)]
		public PurchaseRecordType RecordItemType;	
		
		public PurchaseRecord(RakshaRoot root) : base(root) {}
		public PurchaseRecord() : base() {}

		/// <summary>
		/// Key 4 arrives as an unsigned int and is cast straight to PurchaseRecordType with no
		/// range check, so any number read still becomes an enum value.
		/// </summary>
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
		        
				case 1:
					ShopItemId = _input.ReadString();
					break;
				
		        
				case 2:
					PurchaseCount = _input.ReadInt();
					break;
				
		        
				case 3:
					LastPurchaseTs = _input.ReadLong();
					break;
				
		        
				case 4:
					RecordItemType = (PurchaseRecordType) (_input.ReadUint());
					break;
				
		
				
				default:
					_input.Skip(); 
					break;					
			}
		}
		
		/// <summary>
		/// Key 1 is left out when ShopItemId is null or empty, and key 4 when RecordItemType is
		/// PurchaseRecordType.ShopItemId. ReadKey assigns a field only when its key arrives, so a
		/// skipped id stays at its string.Empty initializer. RecordItemType has no initializer, so
		/// a skipped type stays at the enum's zero value.
		/// </summary>
		public override void Write(ProtoOutput _output)
		{
		if (! string.IsNullOrEmpty(ShopItemId))
		{
			_output.Write( 1, ShopItemId);
		}
			_output.Write( 2, PurchaseCount);
			_output.Write( 3, LastPurchaseTs);
		if (RecordItemType != PurchaseRecordType.ShopItemId)
		{
			_output.Write( 4, (uint)RecordItemType);
		}
		}
	}
}
