/*
 * A name and value string pair, stored under keys 2 and 3, that ReadKey fills one key at a time
 * and Write sends back out.
 */
namespace com.torvinex.pangolin.config
{
    using System.ComponentModel;
    using raksha;
    
    public class NotificationParameter : RakshaItem
    {
        public NotificationParameter(RakshaRoot root) : 
                base(root)
        {
        }
        
        public NotificationParameter()
        {
        }
        
        [DefaultValue("")]
        public string name = string.Empty;
        
        [DefaultValue("")]
        public string value = string.Empty;

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 2:
                    name = _input.ReadString();
                    break;
                
                case 3:
                    value = _input.ReadString();
                    break;

                // Keys other than 2 and 3, including 1, go to Skip and leave both strings
                // unchanged.
                default:
                    _input.Skip();
                    break;

            }
        }

        /// <summary>
        /// Each string is written only when it is non-empty. A pair with an empty value therefore
        /// writes just key 2, and when read into a new instance its value stays string.Empty.
        /// </summary>
        public override void Write(ProtoOutput _output)
        {
            if ((!string.IsNullOrEmpty(name)))
            {
                _output.Write(2, name);
            }
            if ((!string.IsNullOrEmpty(value)))
            {
                _output.Write(3, value);
            }
        }
    }
}
