/*
 * Defines an onboarding flow as a config record holding an id, an ordered list of tutorial phase
 * ids, stat conditions and requirements, read from and written to a keyed binary stream. The
 * tutorialPhases property turns the stored ids into phase templates through the shared GameConfig
 * and caches the result.
 */
using JsonFx.Json;
using com.torvinex.pangolin.config;
using com.torvinex.sharedlang;
using raksha;
namespace com.torvinex.pangolin.config
{
	public class OnboardingFlowTemplate : RakshaItem
	{
		[JsonIgnore]
		public TutorialPhaseTemplate[] tutorialPhases
		{
			get
			{
				// Resolves the ids only while the cache is null, so after the first read, later
				// changes to tutorialPhases_id are not reflected here; assign through the setter
				// to keep both in step.
				if(_tutorialPhases == null) { _tutorialPhases = GetDb<GameConfig>().GetTutorialPhasesList( tutorialPhases_id ); }
				return _tutorialPhases;
			}
			set
			{
				// Stores the phases' ids as the serialized form and caches the array itself, so a
				// read right after this needs no lookup.
				tutorialPhases_id = _GetListIds<TutorialPhaseTemplate>( value, o => o.id ); _tutorialPhases = value;
			}
		}
		private TutorialPhaseTemplate[] _tutorialPhases;
		public string id = string.Empty;
		public string[] tutorialPhases_id = new string[0];
		public StatCondition[] conditions = new StatCondition[0];
		public Requirement[] requirements = new Requirement[0];
		public OnboardingFlowTemplate(RakshaRoot root) : base(root) { }
		public OnboardingFlowTemplate() : base() { }
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key) {
				case 1:
					id = _input.ReadString();
					break;
				case 2:
					tutorialPhases_id = _input.ReadStrings();
					break;
				case 3:
					conditions = (StatCondition[])_input.ReadObjects(typeof(StatCondition));
					break;
				case 4:
					// Requirements are built through Requirement.ReadAndCreate rather than a plain
					// type, unlike conditions on key 3.
					requirements = (Requirement[])_input.ReadObjects(typeof(Requirement), Requirement.ReadAndCreate);
					break;
				default:
					_input.Skip();
					break;
			}
		}
		public override void Write(ProtoOutput _output)
		{
			// id and the phase id list are always written; the two object arrays are written only
			// when not null.
			_output.Write( 1, id );
			_output.Write( 2, tutorialPhases_id );
			if(conditions != null) { _output.Write( 3, conditions ); }
			if(requirements != null) { _output.Write( 4, requirements ); }
		}
	}
}
