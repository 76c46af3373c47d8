/*
 * Holds one vehicle body's config: prefab and material names, weapon mount overrides, an
 * attachment cost, a skin reference and ids of localized texts. ReadKey fills fields from tagged
 * binary keys, and Write emits them under the same numbers while skipping empty strings and null
 * objects, so the two key lists must stay aligned. The Translation properties resolve their ids
 * through LangConfig, and colours resolves colours_id through GameConfig. Each one looks its
 * object up again only when _IsPropertyDirty reports the cache out of step with its id.
 */
using raksha;
using com.torvinex.sharedlang;
using JsonFx.Json;

namespace com.torvinex.pangolin.config
{
	public class VehicleBodyConfig : RakshaItem
	{
		/// <summary>
		/// VehicleBodyRewardTemplate stores this value as its body_id when it is given a body.
		/// Write always emits it under key 1, even when it is 0.
		/// </summary>
		public uint id;
		[System.ComponentModel.DefaultValue("")] public string name_id = string.Empty;
		private Translation _name;
		[System.ComponentModel.DefaultValue("")] public string prefab = string.Empty;
		[System.ComponentModel.DefaultValue("")] public string armorPrefab = string.Empty;
		[System.ComponentModel.DefaultValue(null)] public WeaponSystemMountPositionOverride weaponSystemPositionOverride;
		public WeaponSystemHardpointOverride[] hardpointOverrides = new WeaponSystemHardpointOverride[] {  };
		[System.ComponentModel.DefaultValue(null)] public Resource attachmentCost;
		[System.ComponentModel.DefaultValue("")] public string unlockDescription_id = string.Empty;
		private Translation _unlockDescription;
		/// <summary>
		/// Nullable, so an unset skin differs from a set one in memory. Write treats 0 like null
		/// and omits it, so after a round trip into a fresh instance both come back as null.
		/// </summary>
		[System.ComponentModel.DefaultValue(0)] public uint? colours_id;
		private SkinConfig _colours;
		[System.ComponentModel.DefaultValue("")] public string specular = string.Empty;
		[System.ComponentModel.DefaultValue("")] public string liveryMask = string.Empty;
		[System.ComponentModel.DefaultValue("")] public string uiMaterial = string.Empty;
		[System.ComponentModel.DefaultValue("")] public string soundClipName = string.Empty;
		[System.ComponentModel.DefaultValue("")] public string lockedText_id = string.Empty;
		private Translation _lockedText;
		[System.ComponentModel.DefaultValue("")] public string infoText_id = string.Empty;
		private Translation _infoText;
		/// <summary>
		/// Defaults to true, and Write always emits it under key 18. A false value therefore
		/// survives a round trip instead of falling back to the default.
		/// </summary>
		[System.ComponentModel.DefaultValue(true)] public bool hiddenWhenLocked = true;

		public VehicleBodyConfig(RakshaRoot root) : base (root)
		{
		}

		public VehicleBodyConfig()
		{
		}

		/// <summary>
		/// Resolves name_id through LangConfig on first read or whenever the cache is stale. The
		/// unlockDescription, lockedText and infoText properties work the same way.
		/// </summary>
		[JsonIgnore] public Translation name
		{
			get
			{
				if (_IsPropertyDirty(_name, name_id))
				{
					_name = GetDb<LangConfig>().GetTranslationById(name_id);
				}
				
				return _name;
			}
			
			set
			{
				name_id = value != null ? value.id : string.Empty;
				_name = value;
			}
		}

		[JsonIgnore] public Translation unlockDescription
		{
			get
			{
				if (_IsPropertyDirty(_unlockDescription, unlockDescription_id))
				{
					_unlockDescription = GetDb<LangConfig>().GetTranslationById(unlockDescription_id);
				}
				
				return _unlockDescription;
			}
			
			set
			{
				unlockDescription_id = value != null ? value.id : string.Empty;
				_unlockDescription = value;
			}
		}

		/// <summary>
		/// A null colours_id gives a null SkinConfig without querying GameConfig. Otherwise
		/// GetSkinConfigById is called with the id whenever the cache is stale.
		/// </summary>
		[JsonIgnore] public SkinConfig colours
		{
			get
			{
				if (_IsPropertyDirty(_colours, colours_id))
				{
					_colours = colours_id != null ? GetDb<GameConfig>().GetSkinConfigById(colours_id.Value) : null;
				}
				
				return _colours;
			}
			
			set
			{
				// Assigning null resets colours_id to null rather than 0, so the body then has no
				// skin reference.
				colours_id = value != null ? value.id : default(uint?);
				_colours = value;
			}
		}

		[JsonIgnore] public Translation lockedText
		{
			get
			{
				if (_IsPropertyDirty(_lockedText, lockedText_id))
				{
					_lockedText = GetDb<LangConfig>().GetTranslationById(lockedText_id);
				}
				
				return _lockedText;
			}
			
			set
			{
				lockedText_id = value != null ? value.id : string.Empty;
				_lockedText = value;
			}
		}

		[JsonIgnore] public Translation infoText
		{
			get
			{
				if (_IsPropertyDirty(_infoText, infoText_id))
				{
					_infoText = GetDb<LangConfig>().GetTranslationById(infoText_id);
				}
				
				return _infoText;
			}
			
			set
			{
				infoText_id = value != null ? value.id : string.Empty;
				_infoText = value;
			}
		}

		/// <summary>
		/// Each case restores one field, and unknown keys are passed to Skip so the rest of the
		/// record still reads. Object fields come from ReadObject and arrays from ReadObjects, each
		/// replacing the initializer value.
		/// </summary>
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1:
				id = _input.ReadUint();
				break;
			
			case 2:
				name_id = _input.ReadString();
				break;
			
			case 3:
				prefab = _input.ReadString();
				break;
			
			case 4:
				armorPrefab = _input.ReadString();
				break;
			
			case 5:
				weaponSystemPositionOverride = (WeaponSystemMountPositionOverride)_input.ReadObject(typeof (WeaponSystemMountPositionOverride));
				break;
			
			case 6:
				hardpointOverrides = (WeaponSystemHardpointOverride[])_input.ReadObjects(typeof (WeaponSystemHardpointOverride));
				break;
			
			case 7:
				attachmentCost = (Resource)_input.ReadObject(typeof (Resource));
				break;
			
			case 8:
				unlockDescription_id = _input.ReadString();
				break;
			
			case 9:
				colours_id = _input.ReadUint();
				break;
			
			case 10:
				specular = _input.ReadString();
				break;
			
			case 11:
				liveryMask = _input.ReadString();
				break;
			
			case 12:
				uiMaterial = _input.ReadString();
				break;
			
			case 13:
				soundClipName = _input.ReadString();
				break;
			
			case 16:
				lockedText_id = _input.ReadString();
				break;
			
			case 17:
				infoText_id = _input.ReadString();
				break;
			
			case 18:
				hiddenWhenLocked = _input.ReadBool();
				break;
			
			default:
				_input.Skip();
				break;
			}
		}

		/// <summary>
		/// Emits keys in the same order ReadKey lists them. An empty prefab, for example, writes
		/// nothing for key 3, so a reader keeps the string.Empty initializer.
		/// </summary>
		public override void Write(ProtoOutput _output)
		{
			_output.Write(1, id);
			if (!string.IsNullOrEmpty(name_id))
				_output.Write(2, name_id);
			if (!string.IsNullOrEmpty(prefab))
				_output.Write(3, prefab);
			if (!string.IsNullOrEmpty(armorPrefab))
				_output.Write(4, armorPrefab);
			if (weaponSystemPositionOverride != null)
				_output.Write(5, weaponSystemPositionOverride, true);
			if (hardpointOverrides != null)
				_output.Write(6, hardpointOverrides);
			if (attachmentCost != null)
				_output.Write(7, attachmentCost, true);
			if (!string.IsNullOrEmpty(unlockDescription_id))
				_output.Write(8, unlockDescription_id);
			if (colours_id != null && colours_id.Value != 0)
				_output.Write(9, colours_id.Value);
			if (!string.IsNullOrEmpty(specular))
				_output.Write(10, specular);
			if (!string.IsNullOrEmpty(liveryMask))
				_output.Write(11, liveryMask);
			if (!string.IsNullOrEmpty(uiMaterial))
				_output.Write(12, uiMaterial);
			if (!string.IsNullOrEmpty(soundClipName))
				_output.Write(13, soundClipName);
			if (!string.IsNullOrEmpty(lockedText_id))
				_output.Write(16, lockedText_id);
			if (!string.IsNullOrEmpty(infoText_id))
				_output.Write(17, infoText_id);
			_output.Write(18, hiddenWhenLocked);
		}
	}
}
