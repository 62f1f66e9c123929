namespace be.cyladex.pentus {

  /// <summary>
  /// Editor-only state of a device: kept in the project file, never sent to the display.
  /// </summary>
  public sealed partial class Device {
    public bool IsVisible { get; set; }

    public int SortOrder { get; set; }
  }

  /// <summary>
  /// Editor-only state of a room: kept in the project file, never sent to the display.
  /// </summary>
  public sealed partial class Room {
    public bool IsVisible { get; set; }

    public int SortOrder { get; set; }
  }
}
