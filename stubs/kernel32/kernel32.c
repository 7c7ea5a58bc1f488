/*
 * Stand-in for the four Windows kernel32 functions that Genesis.Data imports (Cells.cs,
 * System/OSInfo.cs), built as libkernel32.so, which Mono loads for DllImport("kernel32").
 * Each does the real work on Linux: ReadFile/WriteFile use read/write on the file descriptor
 * that Mono gives as a FileStream's handle; GetSystemInfo and GlobalMemoryStatus fill the
 * structures in the layout OSInfo.cs declares, from sysconf, sysinfo and /proc.
 */
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <unistd.h>
#include <sys/sysinfo.h>

typedef int BOOL;

/* Loops until all bytes are moved, end of file, or an error; count gets the bytes moved. */
BOOL ReadFile(intptr_t file, void *buffer, int32_t size, int32_t *count, int32_t overlapped)
{
    int32_t done = 0;
    while (done < size) {
        ssize_t n = read((int)file, (char *)buffer + done, (size_t)(size - done));
        if (n < 0) {
            if (count) *count = done;
            return 0;
        }
        if (n == 0)
            break;
        done += (int32_t)n;
    }
    if (count) *count = done;
    return 1;
}

BOOL WriteFile(intptr_t file, const void *buffer, int32_t size, int32_t *count, int32_t overlapped)
{
    int32_t done = 0;
    while (done < size) {
        ssize_t n = write((int)file, (const char *)buffer + done, (size_t)(size - done));
        if (n <= 0) {
            if (count) *count = done;
            return 0;
        }
        done += (int32_t)n;
    }
    if (count) *count = done;
    return 1;
}

/* The SYSTEM_INFO of OSInfo.cs (its last two fields are 16-bit words, as in Windows). */
typedef struct {
    uint32_t oemId;
    uint32_t pageSize;
    uintptr_t minimumApplicationAddress;
    uintptr_t maximumApplicationAddress;
    uintptr_t activeProcessorMask;
    uint32_t numberOfProcessors;
    uint32_t processorType;
    uint32_t allocationGranularity;
    uint16_t processorLevel;
    uint16_t processorRevision;
} SYSTEM_INFO;

/* Reads "name : number" from /proc/cpuinfo (first processor); 0 when absent. */
static uint32_t cpuinfo(const char *name)
{
    char line[256];
    unsigned value = 0;
    size_t len = strlen(name);
    FILE *f = fopen("/proc/cpuinfo", "r");
    if (!f)
        return 0;
    while (fgets(line, sizeof line, f)) {
        if (strncmp(line, name, len) == 0 && (line[len] == ' ' || line[len] == '\t')) {
            char *colon = strchr(line, ':');
            if (colon)
                sscanf(colon + 1, "%u", &value);
            break;
        }
    }
    fclose(f);
    return value;
}

void GetSystemInfo(SYSTEM_INFO *info)
{
    long cpus = sysconf(_SC_NPROCESSORS_ONLN);
    memset(info, 0, sizeof *info);
#if defined(__x86_64__)
    info->oemId = 9;            /* PROCESSOR_ARCHITECTURE_AMD64 */
    info->processorType = 8664; /* PROCESSOR_AMD_X8664 */
#elif defined(__i386__)
    info->oemId = 0;            /* PROCESSOR_ARCHITECTURE_INTEL */
    info->processorType = 586;  /* PROCESSOR_INTEL_PENTIUM */
#endif
    info->pageSize = (uint32_t)sysconf(_SC_PAGESIZE);
    info->minimumApplicationAddress = 0x10000;
    info->maximumApplicationAddress = sizeof(void *) == 8 ? (uintptr_t)0x7FFFFFFEFFFFULL : 0x7FFEFFFF;
    info->activeProcessorMask = cpus >= (long)(8 * sizeof(uintptr_t)) ? ~(uintptr_t)0 : ((uintptr_t)1 << cpus) - 1;
    info->numberOfProcessors = (uint32_t)cpus;
    info->allocationGranularity = 0x10000;
    info->processorLevel = cpuinfo("cpu family");
    info->processorRevision = (cpuinfo("model") << 8) | cpuinfo("stepping");
}

/* The MEMORYSTATUS of OSInfo.cs. */
typedef struct {
    uint32_t length;
    uint32_t memoryLoad;
    uintptr_t totalPhys;
    uintptr_t availPhys;
    uintptr_t totalPageFile;
    uintptr_t availPageFile;
    uintptr_t totalVirtual;
    uintptr_t availVirtual;
} MEMORYSTATUS;

void GlobalMemoryStatus(MEMORYSTATUS *status)
{
    struct sysinfo si;
    unsigned long pages = 0;
    FILE *f;

    memset(status, 0, sizeof *status);
    status->length = sizeof *status;
    if (sysinfo(&si) != 0)
        return;

    status->totalPhys = (uintptr_t)si.totalram * si.mem_unit;
    status->availPhys = (uintptr_t)(si.freeram + si.bufferram) * si.mem_unit;
    status->totalPageFile = status->totalPhys + (uintptr_t)si.totalswap * si.mem_unit;
    status->availPageFile = status->availPhys + (uintptr_t)si.freeswap * si.mem_unit;
    if (status->totalPhys)
        status->memoryLoad = (uint32_t)(100 - status->availPhys * 100 / status->totalPhys);

    /* User address space, less what this process has mapped (first field of statm, in pages). */
    status->totalVirtual = sizeof(void *) == 8 ? (uintptr_t)0x7FFFFFFE0000ULL : 0x7FFE0000;
    f = fopen("/proc/self/statm", "r");
    if (f) {
        if (fscanf(f, "%lu", &pages) != 1)
            pages = 0;
        fclose(f);
    }
    status->availVirtual = status->totalVirtual - (uintptr_t)pages * (uintptr_t)sysconf(_SC_PAGESIZE);
}
