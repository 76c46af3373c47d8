/*
 * Describes a vault as a template id, an array of Resource entries and a race number, under keys 1
 * to 3.
 */
using System.ComponentModel;
using raksha;




using com.torvinex.pangolin.config;

namespace com.torvinex.pangolin.model
{    
	public class UserVault : ProtoItem
	{
	
		[DefaultValue("")]
		public string vaultTemplate = string.Empty;	

		public Resource[] resources = new Resource[0];	
		[DefaultValue(0L)]
		public long filledAtRaceNumber;	
		
		public UserVault(RakshaRoot root) : base(root) {}
		public UserVault() : base() {}

		/// <summary>
		/// filledAtRaceNumber uses ReadLongZ, paired with WriteZ in Write. The other two keys use
		/// the plain string reader and ReadObjects.
		/// </summary>
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
		        
				case 1:
					vaultTemplate = _input.ReadString();
					break;
				
		        
				case 2:
					resources = (Resource[]) (_input.ReadObjects(typeof(Resource)));
					break;
				

		        
				case 3:
					filledAtRaceNumber = _input.ReadLongZ();
					break;
				
		
				
				default:
					_input.Skip(); 
					break;					
			}
		}
		
		/// <summary>
		/// vaultTemplate is skipped when empty and resources when null. filledAtRaceNumber is
		/// always written, zero included.
		/// </summary>
		public override void Write(ProtoOutput _output)
		{
		if (! string.IsNullOrEmpty(vaultTemplate))
		{
			_output.Write( 1, vaultTemplate);
		}
		
		if (resources != null)
		{
			_output.Write( 2, resources);
		}
		
			_output.WriteZ( 3, filledAtRaceNumber);
		}
	}
}
