/*
 * Pairs a reward id with a weighting value and serialises them under keys 1 and 2.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.pangolin.config
{
	public class RewardWeightingOverride : RakshaItem
	{
        [DefaultValue("")]
		public string RewardId = string.Empty;
        [DefaultValue(0)]
		public int Weighting;

		public RewardWeightingOverride( RakshaRoot root ) : base( root ) {}

		public RewardWeightingOverride() {}

		protected override void ReadKey( int _key, ProtoInput _input )
		{
			switch ( _key )
			{
				case 1:
					RewardId = _input.ReadString();
					break;
				case 2:
					Weighting = _input.ReadInt();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write( ProtoOutput _output )
		{
			// A null or empty RewardId is left out, so a fresh reader keeps its initial empty
			// string. Weighting is written even when it is zero.
			if ( !string.IsNullOrEmpty( RewardId ) )
			{
				_output.Write( 1, RewardId );
			}
			_output.Write( 2, Weighting );
		}
	}
}
