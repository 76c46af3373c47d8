/*
 * Extends a reward with a currency resource and a level-scaling flag, kept in a nested message
 * apart from the base reward's fields. Write emits the base fields, then re-enters itself under
 * key 3. ReadKey mirrors that layout, and the _rwself flag tells both methods which layer they are
 * handling.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.pangolin.config
{
	public class CurrencyReward : Reward, ICurrencyReward, ISpecificRewardBase
	{
        [DefaultValue(null)]
		public Resource Currency;
		[DefaultValue(false)]
		public bool ScalesWithPlayerLevel;
		
		/// <summary>
		/// True only while this class's own nested message is being read or written, and reset
		/// after each nested call, so the re-entrant call handles only keys 1 and 2.
		/// </summary>
		private bool _rwself;

		public CurrencyReward( RakshaRoot root ) : base( root ) {}

		public CurrencyReward() {}

		protected override void ReadKey( int _key, ProtoInput _input )
		{
			if ( _rwself )
			{
				switch ( _key )
				{
					case 1:
							Currency = (Resource)_input.ReadObject( typeof( Resource ) );
							break;
					case 2:
							ScalesWithPlayerLevel = _input.ReadBool();
							break;
					default:
							_input.Skip();
							break;
				}
				return;
			}
			
			// Key 3 is caught before base.ReadKey runs, so the base reward never sees it.
			if ( _key == 3 )
			{
				_rwself = true;
				_input.ReadObject( this );
				_rwself = false;
				return;
			}
			
			base.ReadKey( _key, _input );
		}

		public override void Write( ProtoOutput _output )
		{
			if ( !_rwself )
			{
				base.Write( _output );
				_rwself = true;
				_output.Write( 3, this, true );
				_rwself = false;
				return;
			}
			
			if ( Currency != null )
			{
				_output.Write( 1, Currency, true );
			}
			_output.Write( 2, ScalesWithPlayerLevel );
		}

        Resource ICurrencyReward.Currency { get { return Currency; } }
        bool ICurrencyReward.ScalesWithPlayerLevel { get { return ScalesWithPlayerLevel; } }

        public string GetTrackingRewardItemGroup()
        {
            return "CurrencyReward";
        }

        T ISpecificRewardBase.GetDb<T>()
        {
            return GetDb<T>();
        }
    }
}
