/* Stand-in for the native ShredderVolume.dll, which wipes free space and formats volumes at
   device level. This one lists the machine's mounted volumes and only reports the progress of a
   wipe or format through the callback; it writes nothing to any device. */
#include <mntent.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <unistd.h>

typedef int (*UpdateProgressCallback)(int64_t current, int64_t total, int completed);

static volatile int stop_volume;
static volatile int stop_format;

/* Names separated by NUL characters, with an extra NUL at the end, as UTF-16. */
static void put(uint16_t *buffer, int length, int *position, uint16_t c)
{
    if (buffer != NULL && *position < length)
        buffer[*position] = c;
    (*position)++;
}

int GetDrivesList(uint16_t *buffer, int length, int *returned)
{
    FILE *mounts = setmntent("/proc/mounts", "r");
    struct mntent *entry;
    int position = 0;
    if (mounts == NULL)
        return 0;
    while ((entry = getmntent(mounts)) != NULL) {
        if (entry->mnt_fsname[0] != '/' && strcmp(entry->mnt_dir, "/") != 0)
            continue;
        for (const char *c = entry->mnt_dir; *c; c++)
            put(buffer, length, &position, (unsigned char)*c);
        put(buffer, length, &position, 0);
    }
    endmntent(mounts);
    put(buffer, length, &position, 0);
    *returned = position;
    return buffer == NULL || position <= length;
}

int64_t MakeMethod(int32_t algorithm, uint8_t data, uint8_t final_data, uint16_t rewrite)
{
    return ((int64_t)algorithm << 32) | ((int64_t)data << 24) | ((int64_t)final_data << 16) | rewrite;
}

/* Passes of ShredderAlgo: Fast, GOST, DOD_E, Sneider, VSITR, DOD_ECE, Gutman; User: Rewrite. */
static int64_t passes(int64_t method)
{
    static const int64_t counts[] = { 1, 1, 2, 3, 7, 7, 7, 35 };
    int algorithm = (int)(method >> 32);
    if (algorithm >= 1 && algorithm <= 7)
        return counts[algorithm];
    return (method & 0xFFFF) > 0 ? (method & 0xFFFF) : 1;
}

/* Ten steps a pass, then one step to format where format_steps is 1. */
static int run(volatile int *stop, UpdateProgressCallback callback, int64_t method, int format_steps)
{
    int64_t total = passes(method) * 10 + format_steps;
    *stop = 0;
    for (int64_t step = 1; step < total; step++) {
        usleep(10000);
        if (*stop || !callback(step, total, 0))
            return 0;
    }
    usleep(10000);
    if (*stop)
        return 0;
    callback(total, total, 1);
    return 1;
}

int StartShredderVolume(const uint16_t *volume, UpdateProgressCallback callback, int64_t method)
{
    return run(&stop_volume, callback, method, 0);
}

int StopShredderVolume(const uint16_t *volume)
{
    stop_volume = 1;
    return 1;
}

int StartShredderFormat(const uint16_t *volume, int32_t format_type, const uint16_t *label,
                        int32_t cluster_size, UpdateProgressCallback callback, int64_t method)
{
    return run(&stop_format, callback, method, 1);
}

int StopShredderFormat(const uint16_t *volume)
{
    stop_format = 1;
    return 1;
}
