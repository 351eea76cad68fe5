/* 替身：支付服务商的 SDK APay.dll 的 PayTrans（paymentDll 所用）。这是收费服务：总是回答未支付
   （只有测试自己调用 APay_SetPaid 才能让它回答已支付）。应答按 paymentDll 解析的定长格式（1229 字节），
   交易日期时间为当前时间，金额取自请求；每次的请求与应答追加到工作目录的 DLLS/log.txt（移动支付日志）。 */
#include <stdio.h>
#include <string.h>
#include <time.h>
#include <sys/stat.h>

#define REQUEST_MAX 3150
#define ANSWER_LEN 1229

static int paid = 0;

void APay_SetPaid(int value) { paid = value; }

/* 把 value 左对齐写入 width 字节的字段，其余补空格 */
static char *field(char *p, const char *value, int width)
{
    int n = (int)strlen(value);
    if (n > width) n = width;
    memset(p, ' ', width);
    memcpy(p, value, n);
    return p + width;
}

static void append_log(const char *kind, const char *text, int len)
{
    time_t now = time(NULL);
    char stamp[32];
    FILE *f;
    mkdir("DLLS", 0755);
    f = fopen("DLLS/log.txt", "a");
    if (!f) return;
    strftime(stamp, sizeof stamp, "%Y-%m-%d %H:%M:%S", localtime(&now));
    fprintf(f, "%s %s:[%.*s]\n", stamp, kind, len, text);
    fclose(f);
}

int PayTrans(const char *request, char *answer)
{
    int len = (int)strnlen(request, REQUEST_MAX);
    char amount[13] = "";
    char date[16], clock[16];
    time_t now = time(NULL);
    char *p = answer;

    if (len >= 141 + 12) { memcpy(amount, request + 141, 12); amount[12] = 0; }
    strftime(date, sizeof date, "%Y%m%d", localtime(&now));
    strftime(clock, sizeof clock, "%H%M%S", localtime(&now));
    append_log("请求", request, len);

    p = field(p, paid ? "000000" : "100001", 6);           /* reqId */
    p = field(p, paid ? "SUCCESS" : "NOTPAY", 30);          /* orderStatus */
    p = field(p, paid ? "支付成功" : "支付失败：订单未支付", 100); /* reqDescribe */
    p = field(p, date, 8);                                   /* tradeDate */
    p = field(p, clock, 6);                                  /* tradeTime */
    p = field(p, paid ? amount : "000000000000", 12);        /* actualAmount */
    p = field(p, "000000000000", 12);                        /* storeDiscountAmount */
    p = field(p, "000000000000", 12);                        /* otherDiscountAmount */
    p = field(p, "", 30);                                    /* userLoginId */
    p = field(p, "", 100);                                   /* partyId */
    p = field(p, "", 64);                                    /* sysTransactionId */
    p = field(p, "", 256 * 3);                               /* qrCode 图片、内容、小图 */
    p = field(p, " ", 1);                                    /* payPlatformType */
    p = field(p, "", 12);                                    /* standby1 */
    p = field(p, amount, 12);                                /* originalAmount */
    p = field(p, "", 36);                                    /* standby2-4 */
    p = field(p, "", 20);                                    /* escapePayPlatform */
    *p = 0;
    append_log("应答", answer, ANSWER_LEN);
    return paid ? 0 : 1;
}
