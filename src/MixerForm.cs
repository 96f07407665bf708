/*
 * Ties a slider to the sound card's wave-out volume: on load the slider shows the current
 * left-channel level, and each scroll writes the slider's level to both channels.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Speech
{
    /// <summary>
    /// Config Sound: the sound card's wave-out volume, left and right alike
    /// </summary>
    public partial class MixerForm : Form
    {
        [DllImport("winmm.dll")]
        private static extern int waveOutGetVolume(IntPtr hwo, out uint dwVolume);

        [DllImport("winmm.dll")]
        private static extern int waveOutSetVolume(IntPtr hwo, uint dwVolume);

        public MixerForm()
        {
            InitializeComponent();
        }

        private void MixerForm_Load(object sender, EventArgs e)
        {
            uint volume;
            waveOutGetVolume(IntPtr.Zero, out volume);
            // Only the low word, the left channel, is read. For example, 0x8000 gives round(32768
            // * 100 / 65535) = 50.
            sliderVolume.Value = (int)Math.Round((volume & 0xFFFF) * sliderVolume.Maximum / (double)0xFFFF);
        }

        private void sliderVolume_Scroll(object sender, EventArgs e)
        {
            // Slider 40 gives 40 * 65535 / 100 = 26214 (0x6666). This value then goes into both
            // the low (left) and the high (right) word.
            uint channel = (uint)(sliderVolume.Value * 0xFFFF / sliderVolume.Maximum);
            waveOutSetVolume(IntPtr.Zero, channel | (channel << 16));
        }
    }
}
