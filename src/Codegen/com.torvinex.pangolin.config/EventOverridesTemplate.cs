/*
 * Holds per-event overrides under an id: pickup currency names, event vehicle prefabs, background,
 * character, vehicle and mission-stamp sprites, an external link, and optional intro and outro
 * onboarding flows. ReadKey maps keys 1 to 15 to these fields in declaration order and skips any
 * other key. Write always emits the id, emits each string only when non-empty and each flow only
 * when present. Because every string starts empty and an empty one is never written, a field left
 * empty reads back empty.
 */
using System.ComponentModel;
using JsonFx.Json;
using System.Linq;
using System.Runtime.CompilerServices;
using raksha;

namespace com.torvinex.pangolin.config
{
	public class EventOverridesTemplate : RakshaItem
	{
		/// <summary>
		/// Unlike the other strings, id has no DefaultValue and Write emits it even when empty.
		/// </summary>
		public string id = string.Empty;
		[DefaultValue("")]
		public string PickupCurrency_General = string.Empty;
		[DefaultValue("")]
		public string PickupCurrency1 = string.Empty;
		[DefaultValue("")]
		public string PickupCurrency2 = string.Empty;
		[DefaultValue("")]
		public string PickupCurrency3 = string.Empty;
		[DefaultValue("")]
		public string EventVehiclePrefab = string.Empty;
		[DefaultValue("")]
		public string EventBigVehiclePrefab = string.Empty;
		[DefaultValue("")]
		public string BackgroundImage = string.Empty;
		[DefaultValue("")]
		public string CharacterSprite = string.Empty;
		[DefaultValue("")]
		public string CharacterBgSprite = string.Empty;
		[DefaultValue("")]
		public string VehicleSprite = string.Empty;
		[DefaultValue("")]
		public string MissionStampSprite = string.Empty;
		/// <summary>
		/// The link is kept as a plain string, and no format check is made on it here.
		/// </summary>
		[DefaultValue("")]
		public string ExternalLinkUrl = string.Empty;
		[DefaultValue((object)null)]
		public OnboardingFlowTemplate IntroFlow;
		[DefaultValue((object)null)]
		public OnboardingFlowTemplate OutroFlow;
		public EventOverridesTemplate(RakshaRoot root) : base(root) {}
		public EventOverridesTemplate() {}
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					id = _input.ReadString();
					break;
				case 2:
					PickupCurrency_General = _input.ReadString();
					break;
				case 3:
					PickupCurrency1 = _input.ReadString();
					break;
				case 4:
					PickupCurrency2 = _input.ReadString();
					break;
				case 5:
					PickupCurrency3 = _input.ReadString();
					break;
				case 6:
					EventVehiclePrefab = _input.ReadString();
					break;
				case 7:
					EventBigVehiclePrefab = _input.ReadString();
					break;
				case 8:
					BackgroundImage = _input.ReadString();
					break;
				case 9:
					CharacterSprite = _input.ReadString();
					break;
				case 10:
					CharacterBgSprite = _input.ReadString();
					break;
				case 11:
					VehicleSprite = _input.ReadString();
					break;
				case 12:
					MissionStampSprite = _input.ReadString();
					break;
				case 13:
					ExternalLinkUrl = _input.ReadString();
					break;
				case 14:
					// Each occurrence of key 14 or 15 builds a new flow through ReadObject and
					// replaces the previous one, so the last occurrence wins.
					IntroFlow = _input.ReadObject<OnboardingFlowTemplate>();
					break;
				case 15:
					OutroFlow = _input.ReadObject<OnboardingFlowTemplate>();
					break;
				default:
					_input.Skip();
					break;
			}
		}
		public override void Write(ProtoOutput _output)
		{
			// The id is written first and without a check, so even an unnamed entry keeps key 1 in
			// the output.
			_output.Write(1, id);
			if (!string.IsNullOrEmpty(PickupCurrency_General))
				_output.Write(2, PickupCurrency_General);
			if (!string.IsNullOrEmpty(PickupCurrency1))
				_output.Write(3, PickupCurrency1);
			if (!string.IsNullOrEmpty(PickupCurrency2))
				_output.Write(4, PickupCurrency2);
			if (!string.IsNullOrEmpty(PickupCurrency3))
				_output.Write(5, PickupCurrency3);
			if (!string.IsNullOrEmpty(EventVehiclePrefab))
				_output.Write(6, EventVehiclePrefab);
			if (!string.IsNullOrEmpty(EventBigVehiclePrefab))
				_output.Write(7, EventBigVehiclePrefab);
			if (!string.IsNullOrEmpty(BackgroundImage))
				_output.Write(8, BackgroundImage);
			if (!string.IsNullOrEmpty(CharacterSprite))
				_output.Write(9, CharacterSprite);
			if (!string.IsNullOrEmpty(CharacterBgSprite))
				_output.Write(10, CharacterBgSprite);
			if (!string.IsNullOrEmpty(VehicleSprite))
				_output.Write(11, VehicleSprite);
			if (!string.IsNullOrEmpty(MissionStampSprite))
				_output.Write(12, MissionStampSprite);
			if (!string.IsNullOrEmpty(ExternalLinkUrl))
				_output.Write(13, ExternalLinkUrl);
			// Flows are nested objects written under their own keys, only when they are set.
			if (IntroFlow != null)
				_output.Write(14, IntroFlow, true);
			if (OutroFlow != null)
				_output.Write(15, OutroFlow, true);
		}
	}
}
