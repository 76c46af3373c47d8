/*
 * Holds one reward definition as a set of optional typed slots, one per reward kind, each written
 * as a nested object under its own key. Callers reach the slots through IRewardProxy accessors
 * that return the field or null. GetRewardItemGroup picks the first filled slot in a fixed order
 * to name the tracking group.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;
using System.Linq;

namespace com.torvinex.pangolin.config
{
	public class RewardTemplate : RakshaItem, IRewardProxy
	{
		/// <summary>
		/// Always written under key 1, even when empty.
		/// </summary>
		public string id = string.Empty;

        [DefaultValue(null)]
		public VehicleBodyRewardTemplate vehicleBodyReward;
        [DefaultValue(null)]
        public VaultUnlockRewardTemplate vaultUnlockReward;
        [DefaultValue(null)]
        public StatRewardTemplate statRewardReward;
        [DefaultValue(null)]
        public SubscriptionRewardTemplate subscriptionReward;
        [DefaultValue(null)]
        public SkinRewardTemplate skinReward;
        [DefaultValue(null)]
        public DroneRewardTemplate droneReward;
        [DefaultValue(null)]
        public CurrencyRewardTemplate currencyReward;
        [DefaultValue(null)]
        public PlayerBuffRewardTemplate playerBuffReward;

        public RewardTemplate( RakshaRoot root ) : base( root ) {}

		public RewardTemplate() {}

		/// <summary>
		/// Each key maps to one slot, and unknown keys are skipped. A slot whose key never appears
		/// keeps its null default.
		/// </summary>
		protected override void ReadKey( int _key, ProtoInput _input )
		{
			switch ( _key )
			{
				case 1:
					id = _input.ReadString();
					break;
				case 2:
					vehicleBodyReward = (VehicleBodyRewardTemplate)_input.ReadObject( typeof( VehicleBodyRewardTemplate ) );
					break;
				case 3:
					vaultUnlockReward = (VaultUnlockRewardTemplate)_input.ReadObject( typeof( VaultUnlockRewardTemplate ) );
					break;
				case 4:
					statRewardReward = (StatRewardTemplate)_input.ReadObject( typeof( StatRewardTemplate ) );
					break;
				case 5:
					subscriptionReward = (SubscriptionRewardTemplate)_input.ReadObject( typeof( SubscriptionRewardTemplate ) );
					break;
				case 6:
					skinReward = (SkinRewardTemplate)_input.ReadObject( typeof( SkinRewardTemplate ) );
					break;
				case 7:
					droneReward = (DroneRewardTemplate)_input.ReadObject( typeof( DroneRewardTemplate ) );
					break;
				case 8:
					currencyReward = (CurrencyRewardTemplate)_input.ReadObject( typeof( CurrencyRewardTemplate ) );
					break;
				case 9:
					playerBuffReward = (PlayerBuffRewardTemplate)_input.ReadObject( typeof( PlayerBuffRewardTemplate ) );
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write( ProtoOutput _output )
		{
			// Only id is written every time. Null slots write nothing, so they read back as null.
			_output.Write( 1, id );
			if ( vehicleBodyReward != null )
			{
				_output.Write( 2, vehicleBodyReward, true );
			}
			if ( vaultUnlockReward != null )
			{
				_output.Write( 3, vaultUnlockReward, true );
			}
            if ( statRewardReward != null )
			{
				_output.Write( 4, statRewardReward, true );
			}
			if ( subscriptionReward != null )
			{
				_output.Write( 5, subscriptionReward, true );
			}
			if ( skinReward != null )
			{
				_output.Write( 6, skinReward, true );
			}
			if ( droneReward != null )
			{
				_output.Write( 7, droneReward, true );
			}
			if ( currencyReward != null )
			{
				_output.Write( 8, currencyReward, true );
			}
			if ( playerBuffReward != null )
			{
				_output.Write( 9, playerBuffReward, true );
			}
		}

		/// <summary>
		/// Constant: every template counts as one unit, whichever slot is filled.
		/// </summary>
		public int Quantity {get { return 1; }}

		/// <summary>
		/// Each accessor returns its slot directly, so callers must handle null when that reward
		/// kind is absent.
		/// </summary>
		public ICurrencyReward AsCurrencyReward() { return currencyReward; }
		public IPlayerBuffReward AsPlayerBuffReward() { return playerBuffReward; }
		public IDroneReward AsDroneReward() { return droneReward; }
		public ISkinReward AsSkinReward() { return skinReward; }
		public ISubscriptionReward AsSubscriptionReward() { return subscriptionReward; }
		public IStatReward AsStatReward() { return statRewardReward; }
		public IVaultUnlockReward AsVaultUnlockReward() { return vaultUnlockReward; }
		public IVehicleBodyReward AsVehicleBodyReward() { return vehicleBodyReward; }

        public string GetRewardItemGroup()
        {
            // The cast on the first element makes the array's element type ISpecificRewardBase.
            // The order of this list, not the key order, decides which slot wins.
            var specifics = new[]
            {
                currencyReward as ISpecificRewardBase,
                playerBuffReward,
                droneReward,
                skinReward,
                subscriptionReward,
                statRewardReward,
                vaultUnlockReward,
                vehicleBodyReward
            };

            // Example: if droneReward and skinReward are both set and the earlier slots are null,
            // droneReward wins because it comes first. If every slot is null, the method falls
            // back to "Reward".
            var specific = specifics.FirstOrDefault( p => p != null );
            if ( specific != null )
            {
                return specific.GetTrackingRewardItemGroup();
            }
            return "Reward";
        }
	}
}
