/*
 * Road chunk record read and written as numbered keys: id 1, prefab 3, length 4, weighting 5,
 * position 6. Key 2 is not used.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.pangolin.config
{
	public class RoadChunkTemplate : RakshaItem
	{
		public string id = string.Empty;
        [DefaultValue("")]
		public string prefab = string.Empty;
        [DefaultValue(0)]
		public int length;
        [DefaultValue(0f)]
		public float weighting;
        [DefaultValue(0)]
		public int position;

		public RoadChunkTemplate( RakshaRoot root ) : base( root ) {}

		public RoadChunkTemplate() {}

		protected override void ReadKey( int _key, ProtoInput _input )
		{
			switch ( _key )
			{
				case 1:
					id = _input.ReadString();
					break;
				case 3:
					prefab = _input.ReadString();
					break;
				case 4:
					length = _input.ReadInt();
					break;
				case 5:
					weighting = _input.ReadFloat();
					break;
				case 6:
					position = _input.ReadInt();
					break;
				default:
					// Key 2 and any other unknown key are skipped.
					_input.Skip();
					break;
			}
		}

		public override void Write( ProtoOutput _output )
		{
			_output.Write( 1, id );
			// An empty prefab is left out of the output, so reading it back leaves prefab at its
			// initial empty string.
			if ( !string.IsNullOrEmpty( prefab ) )
			{
				_output.Write( 3, prefab );
			}
			_output.Write( 4, length );
			_output.Write( 5, weighting );
			_output.Write( 6, position );
		}
	}
}
