// Replaces an audio asset that animation_play_back only imports: its namespace, empty.
namespace DarkTonic.MasterAudio
{
}
