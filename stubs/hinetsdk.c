/* Stand-in for the device SDK library (HiNetSdk.dll) and the devices behind it; neither can be had here.
 * It keeps the devices of the file named by HI_NET_STUB_DEVICES in memory, one device a line:
 *   serial IP MAC login-password NTP-server time-zone-in-seconds   (lines starting with # are skipped)
 * Build: gcc -shared -fPIC -o libHiNetSdk.so hinetsdk.c  (Mono finds HiNetSdk.dll as libHiNetSdk.so). */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <arpa/inet.h>

typedef struct {
    char bySerialId[32];
    unsigned int dwSoftVer;
    unsigned short wDevType, wDevPort;
    unsigned int dwDevIp;
    unsigned char byMacAddr[6];
    unsigned char byDns, byDHCP;
    unsigned int dwDevIpMask, dwDevGwAddr, dwDevDns1, dwDevDns2;
    unsigned char byRes[20];
} HI_SEARCH_RES_S;

typedef struct {
    int dwSize;
    char bySerialId[32];
    unsigned char byDiNum, byDoNum, byChnNum, byRs232Num, byRs485Num, byNetCardNum;
    unsigned short wDevType;
    unsigned int dwHwVer, dwCoreVer, dwSoftVer, dwSensorType;
    unsigned char byHaveIrCut, byDevOpen, byRes[2], byMinVer[8];
    unsigned int dwPfType, dwIvsType, dwProtocol;
} HI_DEV_INFO_S;

typedef struct {
    char szNtpServer[64];
    int nTimeZone;
} HI_NTP_CFG_S;

typedef void (*SEARCH_CB)(int nTotalNum, int nCurIndex, HI_SEARCH_RES_S *pSearchRes, void *userid);
typedef void (*EXCEPTION_CB)(unsigned int dwType, int lUserID, int lHandle, void *pUser);

#define HI_CMD_GET_NTP_CFG 0x2022
#define HI_CMD_SET_NTP_CFG 0x2023
#define MAX_DEVICES 64
#define FORMAT_STEP 25

typedef struct {
    char serial[32], ip[16], psw[32];
    unsigned char mac[6];
    HI_NTP_CFG_S ntp;
    int session, formatting, percent;
} DEVICE;

static DEVICE devices[MAX_DEVICES];
static int deviceCount = -1;   /* -1: not initialised */
static int nextSession = 1;
static EXCEPTION_CB exceptionCb;

int HI_NET_Init(void)
{
    const char *path = getenv("HI_NET_STUB_DEVICES");
    FILE *f = path ? fopen(path, "r") : NULL;
    char line[256];
    if (!f)
        return -1;
    deviceCount = 0;
    while (deviceCount < MAX_DEVICES && fgets(line, sizeof line, f)) {
        DEVICE *d = &devices[deviceCount];
        memset(d, 0, sizeof *d);
        if (line[0] != '#' && sscanf(line, "%31s %15s %hhx:%hhx:%hhx:%hhx:%hhx:%hhx %31s %63s %d", d->serial, d->ip,
                   &d->mac[0], &d->mac[1], &d->mac[2], &d->mac[3], &d->mac[4], &d->mac[5], d->psw,
                   d->ntp.szNtpServer, &d->ntp.nTimeZone) == 11)
            deviceCount++;
    }
    fclose(f);
    return 0;
}

int HI_NET_Cleanup(void)
{
    deviceCount = -1;
    exceptionCb = NULL;
    return 0;
}

int HI_NET_SetExceptionCb(void *hWnd, unsigned int uMsg, EXCEPTION_CB cb, void *pUser)
{
    exceptionCb = cb;
    return 0;
}

unsigned int HI_NET_Search_Dev(unsigned int dwTimeOut, SEARCH_CB cb, void *userid)
{
    int i;
    if (deviceCount < 0)
        return 1;
    for (i = 0; i < deviceCount; i++) {
        HI_SEARCH_RES_S res;
        memset(&res, 0, sizeof res);
        strncpy(res.bySerialId, devices[i].serial, sizeof res.bySerialId);
        inet_pton(AF_INET, devices[i].ip, &res.dwDevIp);
        memcpy(res.byMacAddr, devices[i].mac, 6);
        cb(deviceCount, i, &res, userid);
    }
    return 0;
}

static DEVICE *find_session(int userId)
{
    int i;
    for (i = 0; userId > 0 && i < deviceCount; i++)
        if (devices[i].session == userId)
            return &devices[i];
    return NULL;
}

static int login_ok(DEVICE *d, const char *user, const char *psw)
{
    return strcmp(user, "admin") == 0 && strcmp(psw, d->psw) == 0;
}

int HI_NET_Login(const char *ip, unsigned short port, const char *user, const char *psw, HI_DEV_INFO_S *info, int *userId)
{
    int i;
    for (i = 0; i < deviceCount; i++) {
        if (strcmp(devices[i].ip, ip) != 0)
            continue;
        if (!login_ok(&devices[i], user, psw))
            return -2;
        memset(info, 0, sizeof *info);
        info->dwSize = sizeof *info;
        strncpy(info->bySerialId, devices[i].serial, sizeof info->bySerialId);
        devices[i].session = *userId = nextSession++;
        return 0;
    }
    return -1;
}

int HI_NET_Logout(int userId)
{
    DEVICE *d = find_session(userId);
    if (!d)
        return -1;
    d->session = 0;
    return 0;
}

int HI_NET_GetConfig(int userId, unsigned int cmd, int channel, void *buf, int size)
{
    DEVICE *d = find_session(userId);
    if (!d || cmd != HI_CMD_GET_NTP_CFG || size != sizeof(HI_NTP_CFG_S))
        return -1;
    memcpy(buf, &d->ntp, sizeof d->ntp);
    return 0;
}

int HI_NET_SetConfig(int userId, unsigned int cmd, int channel, void *buf, int size)
{
    DEVICE *d = find_session(userId);
    if (!d || cmd != HI_CMD_SET_NTP_CFG || size != sizeof(HI_NTP_CFG_S))
        return -1;
    memcpy(&d->ntp, buf, sizeof d->ntp);
    d->ntp.szNtpServer[sizeof d->ntp.szNtpServer - 1] = '\0';
    return 0;
}

unsigned int HI_NET_Config_Dev(const char *user, const char *psw, HI_SEARCH_RES_S *res)
{
    int i;
    for (i = 0; i < deviceCount; i++) {
        if (strncmp(devices[i].serial, res->bySerialId, sizeof res->bySerialId) != 0)
            continue;
        if (!login_ok(&devices[i], user, psw))
            return 2;
        memcpy(devices[i].mac, res->byMacAddr, 6);
        return 0;
    }
    return 1;
}

int HI_NET_FormatDisk(int userId, int disk)
{
    DEVICE *d = find_session(userId);
    if (!d)
        return -1;
    d->formatting = 1;
    d->percent = 0;
    return 0;
}

int HI_NET_GetFormatStatus(int userId, int disk)
{
    DEVICE *d = find_session(userId);
    return d ? d->formatting : -1;
}

int HI_NET_GetFormatProcess(int userId, int disk)
{
    DEVICE *d = find_session(userId);
    if (!d)
        return -1;
    if (d->formatting && (d->percent += FORMAT_STEP) >= 100) {
        d->percent = 100;
        d->formatting = 0;
    }
    return d->percent;
}
