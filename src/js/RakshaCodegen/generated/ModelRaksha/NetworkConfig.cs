/*
 * Holds network and purchase timing settings plus one string, and moves them to and from a keyed
 * stream. ReadKey assigns the field bound to one numeric key, and Write emits every field under
 * that same key. Starting values come from the field initializers, which agree with each
 * DefaultValue attribute. The attribute itself assigns nothing, so reading a stream that lacks a
 * key leaves that field's initializer in place.
 */
namespace com.torvinex.pangolin.config
{
    using System.ComponentModel;
    using raksha;
    
    public class NetworkConfig : RakshaItem
    {
        /// <summary>
        /// Passes root on to the RakshaItem base, while the parameterless constructor below
        /// implicitly calls the base's parameterless constructor instead.
        /// </summary>
        public NetworkConfig(RakshaRoot root) : 
                base(root)
        {
        }
        
        public NetworkConfig()
        {
        }
        
        /// <summary>
        /// Has no initializer, so it starts at the runtime default of 0, which matches its
        /// attribute. It is declared first but is read and written under key 4.
        /// </summary>
        [DefaultValue(0)]
        public int ShowOptionalUpgradeMinLevel;
        
        [DefaultValue(5000)]
        public int StartPurchaseTimeout = 5000;
        
        [DefaultValue(5000)]
        public int ConsumePurchaseTimeout = 5000;
        
        [DefaultValue(300)]
        public int ProfileSendNominalInterval = 300;
        
        /// <summary>
        /// This is the only string in the class. Write leaves it out when it is null or empty, so
        /// an empty value reads back as no key 6, and a fresh instance keeps string.Empty.
        /// </summary>
        [DefaultValue("")]
        public string connectingDialog = string.Empty;
        
        [DefaultValue(3000)]
        public int connectionTimeout = 3000;
        
        [DefaultValue(25000)]
        public int responseTimeout = 25000;
        
        [DefaultValue(25000)]
        public int soReadTimeout = 25000;
        
        [DefaultValue(25000)]
        public int soWriteTimeout = 25000;
        
        [DefaultValue(10000)]
        public int keepAliveTimer = 10000;
        
        [DefaultValue(500)]
        public int timeTravelTolerance = 500;
        
        [DefaultValue(10000)]
        public int reconnectAttemptInterval = 10000;
        
        [DefaultValue(30000)]
        public int holidayLeaderboardRefreshInterval = 30000;
        
        [DefaultValue(10000)]
        public int holidayLeaderboardErrorRetry = 10000;
        
        [DefaultValue(1.5F)]
        public float holidayLeaderboardErrorRetryBackoffIncrement = 1.5F;

        /// <summary>
        /// Given one key, this reads one value with the reader that matches the field's type:
        /// ReadInt for the ints, ReadString for key 6 and ReadFloat for key 25. The key numbers are
        /// not contiguous, and 5 and 7 through 15 have no case.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    StartPurchaseTimeout = _input.ReadInt();
                    break;
                
                case 2:
                    ConsumePurchaseTimeout = _input.ReadInt();
                    break;
                
                case 3:
                    ProfileSendNominalInterval = _input.ReadInt();
                    break;
                
                case 4:
                    ShowOptionalUpgradeMinLevel = _input.ReadInt();
                    break;
                
                case 6:
                    connectingDialog = _input.ReadString();
                    break;
                
                case 16:
                    connectionTimeout = _input.ReadInt();
                    break;
                
                case 17:
                    responseTimeout = _input.ReadInt();
                    break;
                
                case 18:
                    soReadTimeout = _input.ReadInt();
                    break;
                
                case 19:
                    soWriteTimeout = _input.ReadInt();
                    break;
                
                case 20:
                    keepAliveTimer = _input.ReadInt();
                    break;
                
                case 21:
                    timeTravelTolerance = _input.ReadInt();
                    break;
                
                case 22:
                    reconnectAttemptInterval = _input.ReadInt();
                    break;
                
                case 23:
                    holidayLeaderboardRefreshInterval = _input.ReadInt();
                    break;
                
                case 24:
                    holidayLeaderboardErrorRetry = _input.ReadInt();
                    break;
                
                case 25:
                    holidayLeaderboardErrorRetryBackoffIncrement = _input.ReadFloat();
                    break;
                // Any key without a case, such as 5 or 10, is handed to Skip and assigns no field.
                default:
                    _input.Skip();
                    break;

            }
        }
        
        /// <summary>
        /// Writes keys in ascending order, using the same numbers ReadKey switches on. Every int
        /// and the float are written even at their default, so a connectionTimeout still at 3000
        /// goes out under key 16.
        /// </summary>
        public override void Write(ProtoOutput _output)
        {
            _output.Write(1, StartPurchaseTimeout);
            _output.Write(2, ConsumePurchaseTimeout);
            _output.Write(3, ProfileSendNominalInterval);
            _output.Write(4, ShowOptionalUpgradeMinLevel);
            // When this check fails, key 6 is simply absent from the output, not written as an
            // empty string.
            if ((!string.IsNullOrEmpty(connectingDialog)))
            {
                _output.Write(6, connectingDialog);
            }
            _output.Write(16, connectionTimeout);
            _output.Write(17, responseTimeout);
            _output.Write(18, soReadTimeout);
            _output.Write(19, soWriteTimeout);
            _output.Write(20, keepAliveTimer);
            _output.Write(21, timeTravelTolerance);
            _output.Write(22, reconnectAttemptInterval);
            _output.Write(23, holidayLeaderboardRefreshInterval);
            _output.Write(24, holidayLeaderboardErrorRetry);
            // Uses the float value, which pairs with the ReadFloat call in case 25.
            _output.Write(25, holidayLeaderboardErrorRetryBackoffIncrement);
        }
    }
}
