/*
 * Stores an upgrade type with a level and a star count under keys 1, 2 and 4.
 */
using System.ComponentModel;
using raksha;




using com.torvinex.pangolin.config;

namespace com.torvinex.pangolin.model
{    
	public class UpgradeItem : ProtoItem
	{
	
		[DefaultValue(UpgradeType.None)]
		public UpgradeType upgradeType = UpgradeType.None;	
		[DefaultValue(0)]
		public int level;	
		[DefaultValue(0)]
		public int stars;	
		
		public UpgradeItem(RakshaRoot root) : base(root) {}
		public UpgradeItem() : base() {}

		/// <summary>
		/// Key 3 has no case and falls to Skip. The stars field is bound to key 4 by its case, not
		/// by its place among the fields.
		/// </summary>
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
		        
				case 1:
					upgradeType = (UpgradeType) (_input.ReadUint());
					break;
				

		        
				case 2:
					level = _input.ReadInt();
					break;
				
				

		        
				case 4:
					stars = _input.ReadInt();
					break;
				
		
				
				default:
					_input.Skip(); 
					break;					
			}
		}
		
		/// <summary>
		/// upgradeType is left out when it is None, matching its initializer. level and stars are
		/// always written, even when zero.
		/// </summary>
		public override void Write(ProtoOutput _output)
		{
		if (upgradeType != UpgradeType.None)
		{
			_output.Write( 1, (uint)upgradeType);
		}
			_output.Write( 2, level);
			_output.Write( 4, stars);
		}
	}
}
