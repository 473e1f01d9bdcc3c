namespace Robotics
{
    
    /// State Type: binding to the sensor and reading it
    public partial class Oak_DistState
    {
        /// Binds the state to the attached sensor named userDeviceName, or to the first one when no name is set
        public void initialize()
        {
            // The path is bound once here; update reads that path until initialize runs again.
            this.devicePath_ = OakNative.FindSensor(this.userDeviceName);
        }
        
        /// Reads the next report and the user device name of the bound sensor; false when that fails
        public bool update()
        {
            int[] report;
            string name;
            // On failure the state keeps its previous frame number, distance and name.
            if (!OakNative.ReadReport(this.devicePath_, out report, out name))
            {
                return false;
            }
            this.frameNumber = report[0];
            this.distance = report[1];
            this.userDeviceName = name;
            return true;
        }
    }
}
