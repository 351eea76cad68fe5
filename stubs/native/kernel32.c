/* 替身：Windows 的 kernel32.dll 的 SetLocalTime（operationWin.SetDate 所用）。绝不修改本机时钟：
   把要求设置的时间追加到工作目录的 SetLocalTime.log，并回答成功。 */
#include <stdio.h>

typedef struct {
    short year, month, dayOfWeek, day, hour, minute, second, milliseconds;
} SYSTEMTIME;

int SetLocalTime(const SYSTEMTIME *t)
{
    FILE *f = fopen("SetLocalTime.log", "a");
    if (!f) return 0;
    fprintf(f, "%04d-%02d-%02d %02d:%02d:%02d.%03d\n", t->year, t->month, t->day, t->hour, t->minute, t->second, t->milliseconds);
    fclose(f);
    return 1;
}
