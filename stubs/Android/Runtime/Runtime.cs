// Stand-in for Mono.Android's Android.Runtime: handle ownership and the resource-id hook of Resource.Designer.
namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2
    }

    public static class ResourceIdManager
    {
        // The ids in Resource.Designer are already final: nothing to renumber.
        public static void UpdateIdValues()
        {
        }
    }
}
