/*
 * Holds a float score per unit under an id with an optional description, read and written as
 * tagged fields 1 to 3.
 */
using System;
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.pangolin.config
{
    public class HackScoreValue : RakshaItem
    {
        public float scorePerUnit;
        public string id = String.Empty;
        [DefaultValue("")]
        public string description = String.Empty;

        public HackScoreValue(RakshaRoot root) : base(root) { }

        public HackScoreValue() { }

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1: id = _input.ReadString(); break;
                case 2: scorePerUnit = _input.ReadFloat(); break;
                case 3: description = _input.ReadString(); break;
                // Unknown tags are skipped, so extra fields in the input do not stop the read.
                default: _input.Skip(); break;
            }
        }

        public override void Write(ProtoOutput _output)
        {
            _output.Write(1u, id);
            _output.Write(2u, scorePerUnit);
            // An empty description is left out, and reading it back then keeps the String.Empty
            // default.
            if (!String.IsNullOrEmpty(description))
                _output.Write(3u, description);
        }
    }
}
