/*
 * Declares the protobuf enum of audio sources. Each OriginalName keeps the upper-case proto name
 * that JSON formatting and reflection use, while binary messages carry only the number.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;

namespace be.cyladex.g3.proto.endpoints {

  #region Enums
  public enum AudioSourceType {
    [pbr::OriginalName("FAVORITES")] Favorites = 0,
    [pbr::OriginalName("PLAYLISTS")] Playlists = 1,
    [pbr::OriginalName("SPOTIFY")] Spotify = 2,
    [pbr::OriginalName("TUNE_IN")] TuneIn = 3,
    [pbr::OriginalName("DEEZER")] Deezer = 4,
    [pbr::OriginalName("LINE_IN")] LineIn = 5,
    [pbr::OriginalName("EXTERNAL_LIB")] ExternalLib = 6,
    /// <summary>
    /// default(AudioSourceType) is Favorites (0), not Unknown.
    /// </summary>
    [pbr::OriginalName("UNKNOWN")] Unknown = 127,
  }
  #endregion

}

#endregion Designer generated code
