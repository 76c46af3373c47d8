/*
 * Adds an empty-default transformation buff id that JSON serialization ignores.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.pangolin.config
{
    public partial class BalanceConstants : RakshaItem
    {
        [DefaultValue(""), JsonIgnore]
        public string TransformationBuffId;
    }
}
