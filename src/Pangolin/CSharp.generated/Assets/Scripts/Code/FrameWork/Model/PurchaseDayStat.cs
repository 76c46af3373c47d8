/*
 * Holds one day's purchase totals (a day number, cents spent and a purchase count) under keys 1 to
 * 3. Each key is read with ReadIntZ and written with WriteZ.
 */
using System.ComponentModel;
using raksha;




using com.torvinex.pangolin.config;

namespace com.torvinex.pangolin.model
{    
	public class PurchaseDayStat : ProtoItem
	{
	
		[DefaultValue(0)]
		public int UnixDay;	
		[DefaultValue(0)]
		public int UsdCentsSpent;	
		[DefaultValue(0)]
		public int PurchasesCount;	
		
		public PurchaseDayStat(RakshaRoot root) : base(root) {}
		public PurchaseDayStat() : base() {}

		/// <summary>
		/// Each ReadIntZ here pairs with a WriteZ on the same key in Write. If one side of a key is
		/// switched to the plain ReadInt or Write and the other is not, the two stop matching.
		/// </summary>
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
		        
				case 1:
					UnixDay = _input.ReadIntZ();
					break;
			    
		        
				case 2:
					UsdCentsSpent = _input.ReadIntZ();
					break;
			    

		        
				case 3:
					PurchasesCount = _input.ReadIntZ();
					break;
			    
		
				
				default:
					_input.Skip(); 
					break;					
			}
		}
		
		/// <summary>
		/// All three fields are written on every call, zeros included; no value is skipped as a
		/// default.
		/// </summary>
		public override void Write(ProtoOutput _output)
		{
			_output.WriteZ( 1, UnixDay);
			_output.WriteZ( 2, UsdCentsSpent);
			_output.WriteZ( 3, PurchasesCount);
		}
	}
}
