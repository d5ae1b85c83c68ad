namespace Contracts.Data
{
    // Indicates a object can serialize itself to a string for change tracking (and any other uses)
    public interface IChangeTrackable
    {
        string ToChangeTrackerString();
    }
}
