/*
 * Describes one shop entry: display text, cost, contents, layout and visibility flags, and timing.
 * References to other config data are stored and serialised as ids. JsonIgnore properties turn
 * those ids into objects by looking them up in GameConfig or LangConfig, and cache the results.
 * ReadKey and Write map each field to a fixed numeric key, and some keys are written only when
 * their value is set.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.pangolin.config
{
    public class ShopItemTemplate : RakshaItem
	{
		/// <summary>
		/// Cache for the Name property; only Name_id is serialised.
		/// </summary>
		private com.torvinex.sharedlang.Translation _Name;

		private com.torvinex.sharedlang.Translation _Description;

        [DefaultValue(null)]
		public Resource Cost;

		private ChestTemplate _Chest;

		/// <summary>
		/// Cached lookup of IapChest_id. Unlike the single-id caches, it is refilled only while it
		/// is null.
		/// </summary>
		private InAppPurchaseChestTemplate[] _IapChest;

        [DefaultValue(0)]
		public int MinBoxGacha = 0;
        [DefaultValue(0)]
		public int MaxBoxGacha = 0;
		[DefaultValue(false)]
		public bool IsSpecialOffer;
		[DefaultValue(false)]
		public bool IsAppleMusicUpsell;
		private com.torvinex.sharedlang.Translation _MoreInfoText;
		[DefaultValue(false)]
		public bool IsDroneMenuItem;
		[DefaultValue(false)]
		public bool IsInsufficientFundsUpsell;
		[DefaultValue(false)]
		public bool IsPromotedIAP;

		/// <summary>
		/// Same null-only caching as _IapChest, built from VisibleRequirement_id.
		/// </summary>
		private Requirement[] _VisibleRequirement;
		[DefaultValue(false)]
		public bool ExcludedFromShop;

		/// <summary>
		/// Null means no display body. Write leaves out both null and zero, so a zero id reads back
		/// as null.
		/// </summary>
		[DefaultValue(0)]
		public uint? vehicleBodyDisplay_id;
		private VehicleBodyConfig _vehicleBodyDisplay;

		[DefaultValue(false)]
		public bool MainShop;
		[DefaultValue(false)]
		public bool HolidayShop;

		public string Id = string.Empty;

        [DefaultValue("")]
		public string Name_id = string.Empty;

        [DefaultValue("")]
		public string Description_id = string.Empty;

        [DefaultValue("")]
		public string Image = string.Empty;

        [DefaultValue(1)]
		public int Quantity = 1;

        [DefaultValue("")]
		public string Chest_id = string.Empty;

		public string[] IapChest_id = new string[0];

        [DefaultValue("")]
		public string Prefab = string.Empty;

        [DefaultValue(1)]
		public int NumPerRow = 1;

        [DefaultValue(1)]
		public int Order = 1;

        [DefaultValue(true)]
		public bool ShowConfirmation = true;

        [DefaultValue(8640000)]
		public int Duration = 8640000;

        [DefaultValue(1)]
		public int Weighting = 1;

        [DefaultValue("")]
		public string MoreInfoText_id = string.Empty;

		/// <summary>
		/// Stored inline as full Requirement objects, whereas VisibleRequirement below is stored
		/// only as ids.
		/// </summary>
		public Requirement[] UnlockedRequirement = new Requirement[0];

		public string[] VisibleRequirement_id = new string[0];

        [DefaultValue("")]
		public string ClonedFromBundleId = string.Empty;

		public string[] ClonedByBundleIds = new string[0];

        [DefaultValue(true)]
		public bool showResources = true;
		
		public ShopItemTemplate( RakshaRoot root ) : base( root ) {}

		public ShopItemTemplate() {}

		[JsonIgnore]
		public com.torvinex.sharedlang.Translation Name
		{
			get
			{
				// Looks the translation up again only when _IsPropertyDirty says the cache no
				// longer matches Name_id.
				if ( _IsPropertyDirty( _Name, Name_id ) ) 
				{
					_Name = GetDb<com.torvinex.sharedlang.LangConfig>().GetTranslationById( Name_id );
				}
				return _Name;
			}
			set
			{
				// Setting null clears the id to the empty string, so Write then leaves out key 2.
				Name_id = value != null ? value.id : string.Empty;
				_Name = value;
			}
		}

		[JsonIgnore]
		public com.torvinex.sharedlang.Translation Description
		{
			get
			{
				if ( _IsPropertyDirty( _Description, Description_id ) ) 
				{
					_Description = GetDb<com.torvinex.sharedlang.LangConfig>().GetTranslationById( Description_id );
				}
				return _Description;
			}
			set
			{
				Description_id = value != null ? value.id : string.Empty;
				_Description = value;
			}
		}

		[JsonIgnore]
		public ChestTemplate Chest
		{
			get
			{
				// Same lazy pattern as Name, but resolved through GameConfig instead of
				// LangConfig.
				if ( _IsPropertyDirty( _Chest, Chest_id ) ) 
				{
					_Chest = GetDb<GameConfig>().GetChestDatabaseById( Chest_id );
				}
				return _Chest;
			}
			set
			{
				Chest_id = value != null ? value.id : string.Empty;
				_Chest = value;
			}
		}

		[JsonIgnore]
		public InAppPurchaseChestTemplate[] IapChest
		{
			get
			{
				// Built once from IapChest_id. Changing IapChest_id directly afterwards does not
				// refresh it, so assign through the setter to keep the ids and the cache in step.
				if ( _IapChest == null ) 
				{
					_IapChest = GetDb<GameConfig>().GetInAppPurchaseChestDatabaseList( IapChest_id );
				}
				return _IapChest;
			}
			set
			{
				// The setter builds the id list from the given templates, so the ids and the cache
				// change together.
				IapChest_id = _GetListIds<InAppPurchaseChestTemplate>( value, o=>o.id );
				_IapChest = value;
			}
		}

		[JsonIgnore]
		public com.torvinex.sharedlang.Translation MoreInfoText
		{
			get
			{
				if ( _IsPropertyDirty( _MoreInfoText, MoreInfoText_id ) ) 
				{
					_MoreInfoText = GetDb<com.torvinex.sharedlang.LangConfig>().GetTranslationById( MoreInfoText_id );
				}
				return _MoreInfoText;
			}
			set
			{
				MoreInfoText_id = value != null ? value.id : string.Empty;
				_MoreInfoText = value;
			}
		}

		[JsonIgnore]
		public Requirement[] VisibleRequirement
		{
			get
			{
				// Same null-only cache as IapChest; update it through the setter so that
				// VisibleRequirement_id matches.
				if ( _VisibleRequirement == null ) 
				{
					_VisibleRequirement = GetDb<GameConfig>().GetRequirementDatabaseList( VisibleRequirement_id );
				}
				return _VisibleRequirement;
			}
			set
			{
				VisibleRequirement_id = _GetListIds<Requirement>( value, o=>o.id );
				_VisibleRequirement = value;
			}
		}

		[JsonIgnore]
		public VehicleBodyConfig vehicleBodyDisplay
		{
			get
			{
				if ( _IsPropertyDirty( _vehicleBodyDisplay, vehicleBodyDisplay_id ) ) 
				{
					// A null id skips the lookup and caches null.
					_vehicleBodyDisplay = vehicleBodyDisplay_id.HasValue
						? GetDb<GameConfig>().GetVehicleBodyConfigById( vehicleBodyDisplay_id.Value )
						: null;
				}
				return _vehicleBodyDisplay;
			}
			set
			{
				// A null body stores a null id rather than zero.
				vehicleBodyDisplay_id = value != null ? value.id : (uint?)null;
				_vehicleBodyDisplay = value;
			}
		}

		/// <summary>
		/// Key numbers are fixed and not contiguous. Any key not listed here, including numbers
		/// between the listed ones, goes to Skip.
		/// </summary>
		protected override void ReadKey( int _key, ProtoInput _input )
		{
			switch ( _key )
			{
				case 1:
					Id = _input.ReadString();
					break;
				case 2:
					Name_id = _input.ReadString();
					break;
				case 3:
					Description_id = _input.ReadString();
					break;
				case 4:
					Image = _input.ReadString();
					break;
				case 5:
					Cost = (Resource)_input.ReadObject( typeof( Resource ) );
					break;
				case 6:
					// Quantity, NumPerRow and Order use ReadIntZ here and WriteZ in Write, unlike
					// the other int fields. Both sides must use the same variant for a given key.
					Quantity = _input.ReadIntZ();
					break;
				case 7:
					Chest_id = _input.ReadString();
					break;
				case 10:
					IapChest_id = _input.ReadStrings();
					break;
				case 11:
					Prefab = _input.ReadString();
					break;
				case 12:
					NumPerRow = _input.ReadIntZ();
					break;
				case 13:
					Order = _input.ReadIntZ();
					break;
				case 20:
					MinBoxGacha = _input.ReadInt();
					break;
				case 21:
					MaxBoxGacha = _input.ReadInt();
					break;
				case 22:
					ShowConfirmation = _input.ReadBool();
					break;
				case 23:
					Duration = _input.ReadInt();
					break;
				case 24:
					Weighting = _input.ReadInt();
					break;
				case 25:
					IsSpecialOffer = _input.ReadBool();
					break;
				case 27:
					IsAppleMusicUpsell = _input.ReadBool();
					break;
				case 28:
					MoreInfoText_id = _input.ReadString();
					break;
				case 29:
					IsDroneMenuItem = _input.ReadBool();
					break;
				case 30:
					IsInsufficientFundsUpsell = _input.ReadBool();
					break;
				case 31:
					IsPromotedIAP = _input.ReadBool();
					break;
				case 32:
					// Read as a list of objects built by Requirement.ReadAndCreate, matching the
					// object array written under key 32.
					UnlockedRequirement = (Requirement[])_input.ReadObjects( typeof( Requirement ), Requirement.ReadAndCreate );
					break;
				case 33:
					VisibleRequirement_id = _input.ReadStrings();
					break;
				case 34:
					ClonedFromBundleId = _input.ReadString();
					break;
				case 35:
					ClonedByBundleIds = _input.ReadStrings();
					break;
				case 36:
					ExcludedFromShop = _input.ReadBool();
					break;
				case 37:
					showResources = _input.ReadBool();
					break;
				case 38:
					// Reading key 38 always gives the id a value; it stays null only when the key
					// is absent.
					vehicleBodyDisplay_id = _input.ReadUint();
					break;
				case 39:
					MainShop = _input.ReadBool();
					break;
				case 40:
					HolidayShop = _input.ReadBool();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write( ProtoOutput _output )
		{
			// Id is written every time, even when empty.
			_output.Write( 1, Id );
			if ( !string.IsNullOrEmpty( Name_id ) )
			{
				_output.Write( 2, Name_id );
			}
			if ( !string.IsNullOrEmpty( Description_id ) )
			{
				_output.Write( 3, Description_id );
			}
			if ( !string.IsNullOrEmpty( Image ) )
			{
				_output.Write( 4, Image );
			}
			if ( Cost != null )
			{
				_output.Write( 5, Cost, true );
			}
			_output.WriteZ( 6, Quantity );
			if ( !string.IsNullOrEmpty( Chest_id ) )
			{
				_output.Write( 7, Chest_id );
			}
			// The id arrays under keys 10, 33 and 35 are written every time, with no emptiness
			// check.
			_output.Write( 10, IapChest_id );
			if ( !string.IsNullOrEmpty( Prefab ) )
			{
				_output.Write( 11, Prefab );
			}
			_output.WriteZ( 12, NumPerRow );
			_output.WriteZ( 13, Order );
			_output.Write( 20, MinBoxGacha );
			_output.Write( 21, MaxBoxGacha );
			_output.Write( 22, ShowConfirmation );
			_output.Write( 23, Duration );
			_output.Write( 24, Weighting );
			_output.Write( 25, IsSpecialOffer );
			_output.Write( 27, IsAppleMusicUpsell );
			if ( !string.IsNullOrEmpty( MoreInfoText_id ) )
			{
				_output.Write( 28, MoreInfoText_id );
			}
			_output.Write( 29, IsDroneMenuItem );
			_output.Write( 30, IsInsufficientFundsUpsell );
			_output.Write( 31, IsPromotedIAP );
			// Requirement objects are left out only when the array is null; an empty array is
			// still passed to Write.
			if ( UnlockedRequirement != null )
			{
				_output.Write( 32, UnlockedRequirement );
			}
			_output.Write( 33, VisibleRequirement_id );
			if ( !string.IsNullOrEmpty( ClonedFromBundleId ) )
			{
				_output.Write( 34, ClonedFromBundleId );
			}
			_output.Write( 35, ClonedByBundleIds );
			_output.Write( 36, ExcludedFromShop );
			_output.Write( 37, showResources );
			// Example: a vehicleBodyDisplay_id of 0 writes nothing, so a reader ends up with null
			// rather than 0.
			if ( vehicleBodyDisplay_id.HasValue && vehicleBodyDisplay_id.Value != 0 )
			{
				_output.Write( 38, vehicleBodyDisplay_id.Value );
			}

			_output.Write( 39, MainShop );
			_output.Write( 40, HolidayShop );
		}
	}
}
