namespace com.torvinex.pangolin.config
{
    /// <summary> The unlock requirements that vehicles and upgrades held before the Requirement database. </summary>
    public interface ILegacyVehicleRequirement
    {
    }
}
