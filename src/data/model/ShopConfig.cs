/*
 * Time-limited bundle settings for the shop. The defaults of 300 and 2 stay in place when keys 1
 * or 2 are missing from the input.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.pangolin.config
{
	public class ShopConfig : RakshaItem
	{
		[DefaultValue(300)]
		public int TimeLimitedBundleCooldown = 300;

		[DefaultValue(2)]
		public int TimeLimitedBundleDisplayAmount = 2;

		public ShopConfig( RakshaRoot root ) : base( root ) {}

		public ShopConfig() {}

		protected override void ReadKey( int _key, ProtoInput _input )
		{
			switch ( _key )
			{
				case 1:
					TimeLimitedBundleCooldown = _input.ReadInt();
					break;
				case 2:
					TimeLimitedBundleDisplayAmount = _input.ReadInt();
					break;
				default:
					// Unknown keys are skipped.
					_input.Skip();
					break;
			}
		}

		public override void Write( ProtoOutput _output )
		{
			// Both values are always written, even when they equal their defaults.
			_output.Write( 1, TimeLimitedBundleCooldown );
			_output.Write( 2, TimeLimitedBundleDisplayAmount );
		}
	}
}
