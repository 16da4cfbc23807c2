/// <summary>
/// Integer constants 0 to 3 naming four storage slots, used as plain ints.
/// </summary>
public static class GoogleCloudSlot {

    public const int SLOT_0 = 0;
    public const int SLOT_1 = 1;
    public const int SLOT_2 = 2;
    public const int SLOT_3 = 3;
}
