/*
 * Turns a typed parameter into one query fragment of the form key, suffix, '=', value. The key
 * comes from the parameter type, and the optional suffix gives repeated result lines distinct
 * keys. CTDB builds lists of these items and joins their fragments into its request URLs.
 */
namespace ValneVex.CTDB
{
    public class ParamItem
    {
        public enum ParamType
        {
            TaskId = 0,
            TaskVersion = 1,
            Server = 2,
            CRC = 3,
            CondorUrl = 4,
            Ticket = 5,
            ServerId = 6,
            Result = 7,
            CRCResults = 8,
            NumberOfResults = 9,
            ShowCRC = 10
        }

        private readonly ParamType paramType;
        private readonly string aditionalParamStr;
        private readonly string value;

        public ParamItem(ParamType paramType, string value) : this(paramType, string.Empty, value)
        { }

        /// <summary>
        /// aditionalParamStr goes right after the key: type Result with suffix 3 and value 120
        /// gives result_3=120.
        /// </summary>
        public ParamItem(ParamType paramType, string aditionalParamStr, string value)
        {
            this.paramType = paramType;
            this.aditionalParamStr = aditionalParamStr;
            this.value = value;
        }

        public string GetParamStr()
        {
            return string.Format("{0}{1}={2}", GetParamTypeStr(), aditionalParamStr, value);
        }

        /// <summary>
        /// Each listed enum value maps to a fixed key; any value outside the listed cases gives an
        /// empty key.
        /// </summary>
        private string GetParamTypeStr()
        {
            string result = string.Empty;

            switch (paramType)
            {
                case ParamType.CondorUrl: result = "cndr"; break;
                case ParamType.CRC: result = "crc"; break;
                case ParamType.CRCResults: result = "crcresults"; break;
                case ParamType.NumberOfResults: result = "nbresults"; break;
                case ParamType.Result: result = "result_"; break;
                case ParamType.Server: result = "server"; break;
                case ParamType.ServerId: result = "serverid"; break;
                case ParamType.TaskId: result = "idtask"; break;
                case ParamType.TaskVersion: result = "version"; break;
                case ParamType.Ticket: result = "ticket"; break;
                case ParamType.ShowCRC: result = "showcrc"; break;
            }

            return result;
        }

    }
}
