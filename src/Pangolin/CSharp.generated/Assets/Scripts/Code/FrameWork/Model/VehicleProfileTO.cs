/*
 * Holds one vehicle's profile: an id, a template, its UpgradeItem list, a string skin, a livery
 * slot, and uint body and skin ids. These are read and written under keys 1, 2 and 7 to 11. Like
 * UserProfileTO, it derives from RakshaItem rather than ProtoItem.
 */
using System.ComponentModel;
using raksha;




using com.torvinex.pangolin.config;

namespace com.torvinex.pangolin.model
{    
	public class VehicleProfileTO : RakshaItem
	{
	
		[DefaultValue("")]
		public string id = string.Empty;	
		/// <summary>
		/// Template has no initializer, so it starts null. Write passes it to key 2 without a
		/// check.
		/// </summary>
		[DefaultValue((string)null)]
		public string Template;	

		public UpgradeItem[] Upgrades = new UpgradeItem[0];	
		/// <summary>
		/// CurrentSkinOld holds a string skin on key 8 while CurrentSkin holds a uint on key 11.
		/// Both are kept and written, and nothing here links them.
		/// </summary>
		[DefaultValue("")]
		public string CurrentSkinOld = string.Empty;	
		[DefaultValue(LiverySlot.None)]
		public LiverySlot CurrentLivery = LiverySlot.None;	
		[DefaultValue(0L)]
		public uint CurrentBody;	
		[DefaultValue(0L)]
		public uint CurrentSkin;	
		
		public VehicleProfileTO(RakshaRoot root) : base(root) {}
		public VehicleProfileTO() : base() {}

		/// <summary>
		/// Keys 3 to 6 have no case and are skipped. Key 9 is cast from an unsigned int to
		/// LiverySlot without a range check.
		/// </summary>
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
		        
				case 1:
					id = _input.ReadString();
					break;
				
		        
				case 2:
					Template = _input.ReadString();
					break;
				

		        
				case 7:
					Upgrades = (UpgradeItem[]) (_input.ReadObjects(typeof(UpgradeItem)));
					break;
				
		        
				case 8:
					CurrentSkinOld = _input.ReadString();
					break;
				
		        
				case 9:
					CurrentLivery = (LiverySlot) (_input.ReadUint());
					break;
				

		        
				case 10:
					CurrentBody = _input.ReadUint();
					break;
				

		        
				case 11:
					CurrentSkin = _input.ReadUint();
					break;
				
		
				
				default:
					_input.Skip(); 
					break;					
			}
		}
		
		/// <summary>
		/// id and CurrentSkinOld are skipped when empty, Upgrades when null, and CurrentLivery when
		/// None. CurrentBody and CurrentSkin are written even when zero.
		/// </summary>
		public override void Write(ProtoOutput _output)
		{
		if (! string.IsNullOrEmpty(id))
		{
			_output.Write( 1, id);
		}
		
			_output.Write( 2, Template);
		
		if (Upgrades != null)
		{
			_output.Write( 7, Upgrades);
		}
		if (! string.IsNullOrEmpty(CurrentSkinOld))
		{
			_output.Write( 8, CurrentSkinOld);
		}
		
		if (CurrentLivery != LiverySlot.None)
		{
			_output.Write( 9, (uint)CurrentLivery);
		}
		
			_output.Write( 10, CurrentBody);
		
			_output.Write( 11, CurrentSkin);
		}
	}
}
