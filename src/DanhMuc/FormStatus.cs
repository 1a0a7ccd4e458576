namespace DanhMuc
{
    /// <summary>The mode of a catalogue screen: viewing, adding or editing.</summary>
    public enum FormStatus { Xem, Them, Sua }
}
