/*
 * Keeps eight long accumulators under keys 1 to 8. Each is read with ReadLongZ and written with
 * WriteZ, so every counter uses the same pairing on both sides.
 */
using System.ComponentModel;
using raksha;




using com.torvinex.pangolin.config;

namespace com.torvinex.pangolin.model
{    
	public class UserCounters : ProtoItem
	{
	
		/// <summary>
		/// accum1 to accum5 carry no DefaultValue attribute while accum6 to accum8 do. The
		/// attribute is only metadata from System.ComponentModel and does not change what Write
		/// emits.
		/// </summary>
		public long accum1;	
		public long accum2;	
		public long accum3;	
		public long accum4;	
		public long accum5;	
		[DefaultValue(0L)]
		public long accum6;	
		[DefaultValue(0L)]
		public long accum7;	
		[DefaultValue(0L)]
		public long accum8;	
		
		public UserCounters(RakshaRoot root) : base(root) {}
		public UserCounters() : base() {}

		/// <summary>
		/// The case number is what binds a value to a field. accum3 holds whatever arrived under
		/// key 3, whatever the field is called.
		/// </summary>
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
		        
				case 1:
					accum1 = _input.ReadLongZ();
					break;
			    
		        
				case 2:
					accum2 = _input.ReadLongZ();
					break;
			    
		        
				case 3:
					accum3 = _input.ReadLongZ();
					break;
			    
		        
				case 4:
					accum4 = _input.ReadLongZ();
					break;
			    
		        
				case 5:
					accum5 = _input.ReadLongZ();
					break;
			    

		        
				case 6:
					accum6 = _input.ReadLongZ();
					break;
				

		        
				case 7:
					accum7 = _input.ReadLongZ();
					break;
				

		        
				case 8:
					accum8 = _input.ReadLongZ();
					break;
				
		
				
				default:
					_input.Skip(); 
					break;					
			}
		}
		
		/// <summary>
		/// Every counter is written on each call in key order 1 to 8, zeros included.
		/// </summary>
		public override void Write(ProtoOutput _output)
		{
			_output.WriteZ( 1, accum1);
			_output.WriteZ( 2, accum2);
			_output.WriteZ( 3, accum3);
			_output.WriteZ( 4, accum4);
			_output.WriteZ( 5, accum5);
			_output.WriteZ( 6, accum6);
			_output.WriteZ( 7, accum7);
			_output.WriteZ( 8, accum8);
		}
	}
}
