/* Stand-in for the sound card's wave-out volume (winmm.dll): it keeps the volume that is set and gives it back,
   full volume at the start. The low word is the left channel, the high word the right. */
#define MMSYSERR_NOERROR 0

static unsigned int volume = 0xFFFFFFFF;

unsigned int waveOutGetVolume(void *device, unsigned int *value)
{
    *value = volume;
    return MMSYSERR_NOERROR;
}

unsigned int waveOutSetVolume(void *device, unsigned int value)
{
    volume = value;
    return MMSYSERR_NOERROR;
}
