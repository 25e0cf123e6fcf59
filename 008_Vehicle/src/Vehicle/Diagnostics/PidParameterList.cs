namespace Vehicle.Diagnostics
{
    public partial class PidParameterList
    {

        /// <summary>
        /// The oxygen sensor test parameters, PIDs 34 to 39 in order.
        /// </summary>
        public PidParameter[] Sensors
        {
            get { return new PidParameter[] { _PID_34, _PID_35, _PID_36, _PID_37, _PID_38, _PID_39 }; }
        }
    }
}
