using JsonFx.Json;
using raksha;
using System.ComponentModel;

namespace com.torvinex.pangolin.config
{
	using System.Linq;

	/// <summary>
	/// Config relating to social settings.
	/// </summary>
	public class SocialConfig : RakshaItem
	{
		[DefaultValue(15000)]
		public int googlePlayGamesAutomaticLoginTimeout = 15000;

		[DefaultValue(15000)]
		public int gameCenterAutomaticLoginTimeout = 15000;


		/// <summary>
		/// The duration of time before the amount of times a device has been migrated is reset
		/// </summary>
		[DefaultValue(86400000)]
		public int migrationLimitPeriod = 86400000;

		/// <summary>
		/// maximum times a device can be migrated within migrationLimitPeriod
		/// </summary>
		[DefaultValue(3)]
		public int migrationLimitAmount = 3;
		
		public SocialConfig(RakshaRoot root) : base(root) { }
		public SocialConfig() { }
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch(_key) {
			case 1:
				this.googlePlayGamesAutomaticLoginTimeout = _input.ReadInt();
				break;
			case 2:
				this.gameCenterAutomaticLoginTimeout = _input.ReadInt();
				break;
			case 3:
				this.migrationLimitPeriod = _input.ReadInt();
				break;
			case 4:
				this.migrationLimitAmount = _input.ReadInt();
				break;
			default:
				_input.Skip();
				break;
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			_output.Write(1, this.googlePlayGamesAutomaticLoginTimeout);
			_output.Write(2, this.gameCenterAutomaticLoginTimeout);
			_output.Write(3, this.migrationLimitPeriod);
			_output.Write(4, this.migrationLimitAmount);
		}
	}
}
