/* 替身：Windows 的 wininet.dll 的 InternetGetConnectedState（operationWin 网络检查所用）。
   有非回环网卡处于启用状态时回答局域网连接（INTERNET_CONNECTION_LAN），否则回答未连接。 */
#include <ifaddrs.h>
#include <net/if.h>

int InternetGetConnectedState(int *flags, int reserved)
{
    struct ifaddrs *list, *p;
    int connected = 0;
    *flags = 0;
    if (getifaddrs(&list) != 0) return 0;
    for (p = list; p; p = p->ifa_next) {
        if ((p->ifa_flags & IFF_UP) && (p->ifa_flags & IFF_RUNNING) && !(p->ifa_flags & IFF_LOOPBACK)) connected = 1;
    }
    freeifaddrs(list);
    if (connected) *flags = 2;
    return connected;
}
