#pragma warning disable CS0219

internal unsafe partial class Module1
{
    internal static std.aqs* gxw(std.aqs* a) {
        hvb((std.bao*)a);
        return a;
    }

    internal static std.aqt* gxx(std.aqs* a) {
        var t_0 = (*(byte**)a);
        var t_1 = (t_0 + 16);
        var t_2 = (std.aqt*)(t_1);
        return t_2;
    }

    internal static std.aqs* gxz(apr* a, std.aqs* b) {
        (*(std.aqw**)b) = (*(std.aqw**)a);
        return b;
    }

    internal static void gyb(apr* a) {
        hjr((std.aqu*)a);
    }

    internal static apr* gyd(apr* a) {
        (*(uint*)a) = 0;
        var t_0 = ((byte*)a + 4);
        (*(uint*)t_0) = 0;
        var t_1 = ikv((std.axm*)a);
        (*(std.aqw**)a) = t_1;
        return a;
    }

    internal static bool gyg(std.gm* a, std.gm* _Right) {
        var t_0 = a;
        var t_1 = (*(uint*)t_0);
        var t_2 = _Right;
        var t_3 = (*(uint*)t_2);
        var t_4 = (t_1 == t_3);
        var t_5 = t_4;
        return t_5;
    }

    internal static std.aqv* gyh(std.aqv* a) {
        hvv((std.bar*)a);
        return a;
    }

    internal static std.aqw* gyi(std.aqv* a) {
        var t_0 = (*(byte**)a);
        var t_1 = (t_0 + 16);
        var t_2 = (std.aqw*)(t_1);
        return t_2;
    }

    internal static std.aqv* gyk(aps* a, std.aqv* b) {
        (*(std.aqx**)b) = (*(std.aqx**)a);
        return b;
    }

    internal static void gym(aps* a) {
        hke((std.aqx*)a);
    }

    internal static aps* gyo(aps* a) {
        (*(uint*)a) = 0;
        var t_0 = ((byte*)a + 4);
        (*(uint*)t_0) = 0;
        var t_1 = ikx((std.axn*)a);
        (*(std.aqx**)a) = t_1;
        return a;
    }

    internal static bool gyr(std.gn* a, std.gn* _Right) {
        var t_0 = a;
        var t_1 = (*(uint*)t_0);
        var t_2 = _Right;
        var t_3 = (*(uint*)t_2);
        var t_4 = (t_1 == t_3);
        var t_5 = t_4;
        return t_5;
    }

    internal static std.aqy* gys(std.aqy* a) {
        hwp((std.bau*)a);
        return a;
    }

    internal static std.aqz* gyt(std.aqy* a) {
        var t_0 = (*(byte**)a);
        var t_1 = (t_0 + 16);
        var t_2 = (std.aqz*)(t_1);
        return t_2;
    }

    internal static std.aqy* gyv(apt* a, std.aqy* b) {
        (*(std.ara**)b) = (*(std.ara**)a);
        return b;
    }

    internal static void gyx(apt* a) {
        hkr((std.ara*)a);
    }

    internal static apt* gyz(apt* a) {
        (*(uint*)a) = 0;
        var t_0 = ((byte*)a + 4);
        (*(uint*)t_0) = 0;
        var t_1 = ikz((std.axo*)a);
        (*(std.ara**)a) = t_1;
        return a;
    }

    internal static bool gzc(std.go* a, std.go* _Right) {
        var t_0 = a;
        var t_1 = (*(uint*)t_0);
        var t_2 = _Right;
        var t_3 = (*(uint*)t_2);
        var t_4 = (t_1 == t_3);
        var t_5 = t_4;
        return t_5;
    }

    internal static std.arb* gzd(std.arb* a) {
        hxj((std.bax*)a);
        return a;
    }

    internal static std.arc* gze(std.arb* a) {
        var t_0 = (*(byte**)a);
        var t_1 = (t_0 + 16);
        var t_2 = (std.arc*)(t_1);
        return t_2;
    }

    internal static std.arb* gzg(apu* a, std.arb* b) {
        (*(std.ard**)b) = (*(std.ard**)a);
        return b;
    }

    internal static void gzi(apu* a) {
        hle((std.ard*)a);
    }

    internal static apu* gzk(apu* a) {
        (*(uint*)a) = 0;
        var t_0 = ((byte*)a + 4);
        (*(uint*)t_0) = 0;
        var t_1 = ilb((std.axp*)a);
        (*(std.ard**)a) = t_1;
        return a;
    }

    internal static bool gzn(std.gp* a, std.gp* _Right) {
        var t_0 = a;
        var t_1 = (*(uint*)t_0);
        var t_2 = _Right;
        var t_3 = (*(uint*)t_2);
        var t_4 = (t_1 == t_3);
        var t_5 = t_4;
        return t_5;
    }

    internal static std.arf* gzo(std.arf* a) {
        hyd((std.bba*)a);
        return a;
    }

    internal static std.arg* gzp(std.arf* a) {
        var t_0 = (*(byte**)a);
        var t_1 = (t_0 + 16);
        var t_2 = (std.arg*)(t_1);
        return t_2;
    }

    internal static std.arf* gzr(apv* a, std.arf* b) {
        (*(std.ah**)b) = (*(std.ah**)a);
        return b;
    }

    internal static void gzt(apv* a) {
        hlr((std.arh*)a);
    }

    internal static apv* gzv(apv* a) {
        (*(uint*)a) = 0;
        var t_0 = ((byte*)a + 4);
        (*(uint*)t_0) = 0;
        var t_1 = ild((std.axq*)a);
        (*(std.ah**)a) = t_1;
        return a;
    }

    internal static bool gzy(std.gq* a, std.gq* _Right) {
        var t_0 = a;
        var t_1 = (*(uint*)t_0);
        var t_2 = _Right;
        var t_3 = (*(uint*)t_2);
        var t_4 = (t_1 == t_3);
        var t_5 = t_4;
        return t_5;
    }

    internal static std.ari* gzz(std.ari* a) {
        hyx((std.bbd*)a);
        return a;
    }

    internal static std.arj* haa(std.ari* a) {
        var t_0 = (*(byte**)a);
        var t_1 = (t_0 + 16);
        var t_2 = (std.arj*)(t_1);
        return t_2;
    }

    internal static std.ari* hac(apw* a, std.ari* b) {
        (*(std.ai**)b) = (*(std.ai**)a);
        return b;
    }

    internal static void hae(apw* a) {
        hme((std.ark*)a);
    }

    internal static apw* hag(apw* a) {
        (*(uint*)a) = 0;
        var t_0 = ((byte*)a + 4);
        (*(uint*)t_0) = 0;
        var t_1 = ilf((std.axr*)a);
        (*(std.ai**)a) = t_1;
        return a;
    }

    internal static bool haj(std.gr* a, std.gr* _Right) {
        var t_0 = a;
        var t_1 = (*(uint*)t_0);
        var t_2 = _Right;
        var t_3 = (*(uint*)t_2);
        var t_4 = (t_1 == t_3);
        var t_5 = t_4;
        return t_5;
    }

    internal static std.arl* hak(std.arl* a) {
        hzr((std.bbg*)a);
        return a;
    }

    internal static std.arm* hal(std.arl* a) {
        var t_0 = (*(byte**)a);
        var t_1 = (t_0 + 16);
        var t_2 = (std.arm*)(t_1);
        return t_2;
    }

    internal static std.arl* han(apx* a, std.arl* b) {
        (*(std.al**)b) = (*(std.al**)a);
        return b;
    }

    internal static void hap(apx* a) {
        hmr((std.arn*)a);
    }

    internal static apx* har(apx* a) {
        (*(uint*)a) = 0;
        var t_0 = ((byte*)a + 4);
        (*(uint*)t_0) = 0;
        var t_1 = ilh((std.axs*)a);
        (*(std.al**)a) = t_1;
        return a;
    }

    internal static bool hau(std.gs* a, std.gs* _Right) {
        var t_0 = a;
        var t_1 = (*(uint*)t_0);
        var t_2 = _Right;
        var t_3 = (*(uint*)t_2);
        var t_4 = (t_1 == t_3);
        var t_5 = t_4;
        return t_5;
    }

    internal static std.aro* hav(std.aro* a) {
        ial((std.bbj*)a);
        return a;
    }

    internal static std.arp* haw(std.aro* a) {
        var t_0 = (*(byte**)a);
        var t_1 = (t_0 + 16);
        var t_2 = (std.arp*)(t_1);
        return t_2;
    }

    internal static std.aro* hay(apy* a, std.aro* b) {
        (*(std.am**)b) = (*(std.am**)a);
        return b;
    }

    internal static void hba(apy* a) {
        hne((std.arq*)a);
    }

    internal static apy* hbc(apy* a) {
        (*(uint*)a) = 0;
        var t_0 = ((byte*)a + 4);
        (*(uint*)t_0) = 0;
        var t_1 = ilj((std.axt*)a);
        (*(std.am**)a) = t_1;
        return a;
    }

    internal static bool hbf(std.gt* a, std.gt* _Right) {
        var t_0 = a;
        var t_1 = (*(uint*)t_0);
        var t_2 = _Right;
        var t_3 = (*(uint*)t_2);
        var t_4 = (t_1 == t_3);
        var t_5 = t_4;
        return t_5;
    }

    internal static std.arr* hbg(std.arr* a) {
        ibf((std.bbm*)a);
        return a;
    }

    internal static std.ars* hbh(std.arr* a) {
        var t_0 = (*(byte**)a);
        var t_1 = (t_0 + 16);
        var t_2 = (std.ars*)(t_1);
        return t_2;
    }

    internal static std.arr* hbj(apz* a, std.arr* b) {
        (*(std.an**)b) = (*(std.an**)a);
        return b;
    }

    internal static void hbl(apz* a) {
        hnr((std.art*)a);
    }

    internal static apz* hbn(apz* a) {
        (*(uint*)a) = 0;
        var t_0 = ((byte*)a + 4);
        (*(uint*)t_0) = 0;
        var t_1 = ill((std.axu*)a);
        (*(std.an**)a) = t_1;
        return a;
    }

    internal static std.ahe* hbq(std.aru* a) {
        return (std.ahe*)(a);
    }

    internal static std.ahe* mfu(std.aru* a) {
        return (std.ahe*)(a);
    }

    internal static std.ahf* hbr(std.aru* a) {
        return (std.ahf*)(a);
    }

    internal static ModelFragment*** mcq(std.zs* a) {
        var t_0 = ((byte*)a + 8);
        var t_1 = (ModelFragment***)(t_0);
        return t_1;
    }

    internal static bool hbs(std.et* a, std.et* _Right) {
        var t_0 = a;
        var t_1 = (*(uint*)t_0);
        var t_2 = _Right;
        var t_3 = (*(uint*)t_2);
        var t_4 = (t_1 == t_3);
        var t_5 = t_4;
        return t_5;
    }

    internal static bool hbt(std.et* a, std.et* _Right) {
        var t_0 = a;
        var t_1 = (*(uint*)t_0);
        var t_2 = _Right;
        var t_3 = (*(uint*)t_2);
        var t_4 = (t_1 != t_3);
        var t_5 = t_4;
        return t_5;
    }

    internal static std.ahh* hbv(std.ahh* a, std.ahg* _Pnode, std.arw* _Plist) {
        (*(uint*)a) = (uint)(_Pnode);
        return a;
    }

    internal static void hbw(std.arx* a, std.ahg* _Ptr, uint _Count) {
        erq(_Ptr, _Count, 32);
    }

    internal static std.arw* hbx(std.zt* a) {
        return (std.arw*)(a);
    }

    internal static std.arx* hby(std.zt* a) {
        return (std.arx*)(a);
    }

    internal static std.ahg** hbz(std.oq* a) {
        return (*(std.ahg***)a);
    }

    internal static bool hcb(std.eu* a, std.eu* _Right) {
        var t_0 = a;
        var t_1 = (*(uint*)t_0);
        var t_2 = _Right;
        var t_3 = (*(uint*)t_2);
        var t_4 = (t_1 == t_3);
        var t_5 = t_4;
        return t_5;
    }

    internal static bool hcc(std.eu* a, std.eu* _Right) {
        var t_0 = a;
        var t_1 = (*(uint*)t_0);
        var t_2 = _Right;
        var t_3 = (*(uint*)t_2);
        var t_4 = (t_1 != t_3);
        var t_5 = t_4;
        return t_5;
    }

    internal static std.eu* hce(std.eu* a, std.ahi* _Pnode, std.ary* _Plist) {
        (*(uint*)a) = (uint)(_Pnode);
        return a;
    }

    internal static void hcf(std.arz* a, std.ahi* _Ptr, uint _Count) {
        erq(_Ptr, _Count, 20);
    }

    internal static std.ary* hcg(std.zu* a) {
        return (std.ary*)(a);
    }

    internal static std.arz* hch(std.zu* a) {
        return (std.arz*)(a);
    }

    internal static std.ahi** hci(std.os* a) {
        return (*(std.ahi***)a);
    }

    internal static bool hck(std.ev* a, std.ev* _Right) {
        var t_0 = a;
        var t_1 = (*(uint*)t_0);
        var t_2 = _Right;
        var t_3 = (*(uint*)t_2);
        var t_4 = (t_1 == t_3);
        var t_5 = t_4;
        return t_5;
    }

    internal static bool hcl(std.ev* a, std.ev* _Right) {
        var t_0 = a;
        var t_1 = (*(uint*)t_0);
        var t_2 = _Right;
        var t_3 = (*(uint*)t_2);
        var t_4 = (t_1 != t_3);
        var t_5 = t_4;
        return t_5;
    }

    internal static std.ahk* hcn(std.ahk* a, std.ahj* _Pnode, std.asa* _Plist) {
        (*(uint*)a) = (uint)(_Pnode);
        return a;
    }

    internal static void hco(std.asb* a, std.ahj* _Ptr, uint _Count) {
        erq(_Ptr, _Count, 28);
    }

    internal static std.asa* hcp(std.zv* a) {
        return (std.asa*)(a);
    }

    internal static std.asb* hcq(std.zv* a) {
        return (std.asb*)(a);
    }

    internal static std.ahj** hcr(std.ot* a) {
        return (*(std.ahj***)a);
    }

    internal static std.ahm* hct(std.asc* a) {
        return (std.ahm*)(a);
    }

    internal static ExMacroMol*** mcv(std.ahl* a) {
        var t_0 = ((byte*)a + 8);
        var t_1 = (ExMacroMol***)(t_0);
        return t_1;
    }

    internal static ExMacroMol*** mcw(std.ahl* a) {
        return (ExMacroMol***)(a);
    }

    internal static std.asd* hcu(std.ahl* a) {
        return (std.asd*)(a);
    }

    internal static std.ahr* hcv(std.ash* a) {
        return (std.ahr*)(a);
    }

    internal static std.ahs* hcw(std.ash* a) {
        return (std.ahs*)(a);
    }

    internal static std.eg* hcx(std.eg* a, int _Off) {
        var t_0 = (*(pe***)a);
        var t_7 = (t_0 + _Off);
        (*(pe***)a) = t_7;
        return a;
    }

    internal static std.eg* hcy(std.eg* a, pe** _Parg, std._Container_base0* _Pvector) {
        (*(pe***)a) = _Parg;
        return a;
    }

    internal static pe*** hcz(std.ahq* a) {
        var t_0 = ((byte*)a + 8);
        var t_1 = (pe***)(t_0);
        return t_1;
    }

    internal static pe*** mcx(std.ahq* a) {
        var t_0 = ((byte*)a + 4);
        var t_1 = (pe***)(t_0);
        return t_1;
    }

    internal static std.ahr* mcz(std.ahq* a) {
        return (std.ahr*)(a);
    }

    internal static void hda(std.ahq* a) {
    }

    internal static void hdc(std.zz* a, pe** _Newvec, uint _Newsize, uint _Newcapacity) {
        var t_0 = (*(pe***)a);
        if (t_0 != null) {
            var t_5 = ((byte*)a + 8);
            var t_6 = (*(pe***)t_5);
            var t_11 = (uint)(t_6 - t_0);
            erq(t_0, t_11, 4);
        }
        (*(pe***)a) = _Newvec;
        var t_12 = ((byte*)a + 4);
        var t_18 = (_Newvec + _Newsize);
        (*(pe***)t_12) = t_18;
        var t_19 = ((byte*)a + 8);
        var t_25 = (_Newvec + _Newcapacity);
        (*(pe***)t_19) = t_25;
    }

    internal static uint hdd(std.zz* a, uint _Newsize) {
        var t_0 = (*(pe***)a);
        var t_1 = ((byte*)a + 8);
        var t_2 = (*(pe***)t_1);
        var t_7 = (uint)(t_2 - t_0);
        var t_8 = (uint)(t_7 >> 1);
        var t_9 = (uint)1073741823;
        var t_10 = (t_9 - t_8);
        var t_11 = (t_10 < t_7);
        if (t_11) {
            var t_12 = (uint)_Newsize;
            return t_12;
        }
        var t_13 = (uint)t_8;
        var t_14 = (uint)t_7;
        var t_15 = (t_13 + t_14);
        var t_16 = (t_15 >= _Newsize);
        if (t_16) {
            var t_18 = (uint)t_15;
            return t_18;
        }
        var t_19 = (uint)_Newsize;
        return t_19;
    }

    internal static void hde(std.zz* a, pe** _First, pe** _Last) {
    }

    internal static void hdf(std.zz* a, pe** _First, pe** _Last, pe** _Dest) {
        var t_0 = (long)_Last;
        var t_1 = (long)_First;
        var t_2 = (t_0 - t_1);
        var t_3 = (uint)t_2;
        memmove(_Dest, _First, t_3);
    }

    internal static bool hdg(std.zz* a) {
        var t_0 = ((byte*)a + 8);
        var t_1 = (*(pe***)t_0);
        var t_2 = (*(pe***)((byte*)a + 4));
        var t_3 = t_1 == t_2;
        if (t_3) {
            return false;
        }
        return true;
    }

    internal static uint hdh(std.zz* a) {
        var t_0 = ((byte*)a + 8);
        var t_1 = (*(pe***)t_0);
        var t_2 = (*(pe***)a);
        var t_3 = (t_1 - t_2);
        var t_6 = (uint)t_3;
        return t_6;
    }

    internal static uint hdi(std.zz* a) {
        var t_0 = (uint)1073741823;
        return t_0;
    }

    internal static pe** hdj(std.ahs* a, uint _Count) {
        var t_0 = (uint)4;
        var t_1 = erp(_Count, t_0, true);
        var t_2 = (pe**)(t_1);
        return t_2;
    }

    internal static void hdk(std.ahs* a, pe** _Ptr, uint _Count) {
        var t_0 = (uint)4;
        erq(_Ptr, _Count, t_0);
    }

    internal static std.ahu* hdl(std.aht* a) {
        return (std.ahu*)(a);
    }

    internal static std.ahu* mgc(std.aht* a) {
        return (std.ahu*)(a);
    }

    internal static std.aab* mdb(std.aht* a) {
        return (std.aab*)(a);
    }

    internal static Atom*** mdc(std.aaa* a) {
        var t_0 = ((byte*)a + 8);
        var t_1 = (Atom***)(t_0);
        return t_1;
    }

    internal static std.ahx* hdm(std.asi* a) {
        return (std.ahx*)(a);
    }

    internal static std.ew* hdo(std.ew* a, std.ahw* _Pnode, std.asj* _Plist) {
        (*(uint*)a) = (uint)(_Pnode);
        return a;
    }

    internal static void hdp(std.ask* a, std.ahw* _Ptr, uint _Count) {
        erq(_Ptr, _Count, 20);
    }

    internal static std.ahw** mdf(std.aac* a) {
        return (std.ahw**)(a);
    }

    internal static std.asj* hdq(std.aac* a) {
        return (std.asj*)(a);
    }

    internal static std.asj* mge(std.aac* a) {
        return (std.asj*)(a);
    }

    internal static std.ask* hdr(std.aac* a) {
        return (std.ask*)(a);
    }

    internal static std.aac* hds(std.aac* a, std.ahx* _Parg) {
        (*(uint*)a) = 0;
        var t_0 = ((byte*)a + 4);
        (*(uint*)t_0) = 0;
        var t_1 = icm(a);
        (*(uint*)a) = (uint)(t_1);
        return a;
    }

    internal static std.ahw** hdt(std.gw* a) {
        return (*(std.ahw***)a);
    }

    internal static std.ata* hdv(std.asz* a) {
        return (std.ata*)(a);
    }

    internal static std.aiw* hdw(std.ata* a) {
        return (std.aiw*)(a);
    }

    internal static std.aiu* hdx(std.aiu* a, std.aiv* _Pnode, std.aiw* _Plist) {
        (*(uint*)a) = (uint)(_Pnode);
        return a;
    }

    internal static std.ako* hdz(std.akn* a) {
        return (std.ako*)(a);
    }

    internal static std.ako* mgg(std.akn* a) {
        return (std.ako*)(a);
    }

    internal static std.rc* mdh(std.akn* a) {
        return (std.rc*)(a);
    }

    internal static uint hea(std.rc* A_0) {
        var t_0 = (uint)1073741823;
        return t_0;
    }

    internal static ModelObject*** mdi(std.abx* a) {
        var t_0 = ((byte*)a + 8);
        var t_1 = (ModelObject***)(t_0);
        return t_1;
    }

    internal static std.aub* heb(std.aua* a) {
        return (*(std.aub**)a);
    }

    internal static std.aby* hed(std.gc* a) {
        var t_0 = (*(byte**)a);
        var t_1 = (t_0 + 16);
        var t_2 = (std.aby*)(t_1);
        return t_2;
    }

    internal static std.aby* hee(std.gc* a) {
        var t_0 = (*(byte**)a);
        var t_1 = (t_0 + 16);
        var t_2 = (std.aby*)(t_1);
        return t_2;
    }

    internal static std.gc* hef(std.gc* a, std.aub* _Pnode, std.auc* _Plist) {
        (*(std.aub**)a) = _Pnode;
        return a;
    }

    internal static std.gb* heg(std.gb* a, std.aub* _Pnode, std.auc* _Plist) {
        (*(std.aub**)a) = _Pnode;
        return a;
    }

    internal static uint* heh(std.aud* a) {
        var t_0 = ((byte*)a + 4);
        var t_1 = (uint*)(t_0);
        return t_1;
    }

    internal static std.aub** hei(std.aud* a) {
        return (std.aub**)(a);
    }

    internal static std.aub** mgi(std.aud* a) {
        return (std.aub**)(a);
    }

    internal static std.auc* hej(std.aud* a) {
        return (std.auc*)(a);
    }

    internal static std.auc* mgj(std.aud* a) {
        return (std.auc*)(a);
    }

    internal static std.aid* hek(std.aud* a) {
        return (std.aid*)(a);
    }

    internal static std.aid* mgk(std.aud* a) {
        return (std.aid*)(a);
    }

    internal static Atom** hel(std.akp* a, std.aub* _Pnode) {
        var t_0 = (long)_Pnode;
        var t_1 = (long)16;
        var t_2 = (t_0 + t_1);
        var t_3 = (Atom**)t_2;
        return t_3;
    }

    internal static std.aub** hem(std.akp* a) {
        var t_0 = (*(byte**)a);
        var t_5 = (t_0 + 4);
        var t_6 = (std.aub**)t_5;
        return t_6;
    }

    internal static std.aub** hen(std.akp* a) {
        var t_0 = (*(byte**)a);
        var t_5 = (t_0 + 8);
        var t_6 = (std.aub**)t_5;
        return t_6;
    }

    internal static std.aub** heo(std.akp* a) {
        var t_0 = (*(std.aub**)a);
        var t_4 = (std.aub**)t_0;
        return t_4;
    }

    internal static void hep(std.akp* a, std.aub* _Rootnode) {
        var t_0 = (std.aub*)(_Rootnode);
        while (*((sbyte*)_Rootnode + 13) == 0) {
            var t_12 = (*(std.aub**)((byte*)t_0 + 8));
            hep(a, t_12);
            var t_15 = (*(std.aub**)t_0);
            var t_16 = (uint)24;
            erq(_Rootnode, 1, t_16);
            t_0 = t_15;
            _Rootnode = t_15;
        }
    }

    internal static std.aue* heq(std.akp* a, std.aue* b, Atom** _Keyval) {
        ixt(a, b, _Keyval);
        return b;
    }

    internal static std.gc* her(std.akp* a, std.gc* b, Atom** _Keyval) {
        var t_0 = (std.aub*)(ixu(a, _Keyval));
        (*(std.aub**)b) = t_0;
        return b;
    }

    internal static std.gb* her(std.akp* a, std.gb* b, Atom** _Keyval) {
        var t_0 = (std.aub*)(ixu(a, _Keyval));
        (*(std.aub**)b) = t_0;
        return b;
    }

    internal static uint hes(std.akp* a) {
        var t_0 = ((byte*)a + 4);
        var t_1 = (*(uint*)t_0);
        return t_1;
    }

    internal static abz* heu(abz* a) {
        (*(uint*)a) = 0;
        var t_0 = ((byte*)a + 4);
        (*(uint*)t_0) = 0;
        var t_1 = ilm((std.aud*)a);
        (*(std.aud**)a) = t_1;
        return a;
    }

    internal static std.akr* hev(std.aug* a) {
        return (std.akr*)(a);
    }

    internal static std.akr* mgl(std.aug* a) {
        return (std.akr*)(a);
    }

    internal static std.aks* hew(std.aug* a) {
        return (std.aks*)(a);
    }

    internal static MODensityCube** mdk(std.acb* a) {
        var t_0 = ((byte*)a + 8);
        var t_1 = (MODensityCube**)(t_0);
        return t_1;
    }

    internal static bool hex(std.fg* a, std.fg* _Right) {
        var t_0 = a;
        var t_1 = (*(uint*)t_0);
        var t_2 = _Right;
        var t_3 = (*(uint*)t_2);
        var t_4 = (t_1 == t_3);
        var t_5 = t_4;
        return t_5;
    }

    internal static bool hey(std.fg* a, std.fg* _Right) {
        var t_0 = a;
        var t_1 = (*(uint*)t_0);
        var t_2 = _Right;
        var t_3 = (*(uint*)t_2);
        var t_4 = (t_1 != t_3);
        var t_5 = t_4;
        return t_5;
    }

    internal static std.fg* hfa(std.fg* a, std.akt* _Pnode, std.auh* _Plist) {
        (*(uint*)a) = (uint)(_Pnode);
        return a;
    }

    internal static void hfb(std.aui* a, std.akt* _Ptr, uint _Count) {
        erq(_Ptr, _Count, 20);
    }

    internal static std.auh* hfc(std.acc* a) {
        return (std.auh*)(a);
    }

    internal static std.aui* hfd(std.acc* a) {
        return (std.aui*)(a);
    }

    internal static std.akt** hfe(std.ri* a) {
        return (*(std.akt***)a);
    }

    internal static bool hfg(std.aid* a, Atom** _Left, Atom** _Right) {
        var t_0 = (uint)(*(uint*)_Right);
        var t_1 = ((*(uint*)_Left) < t_0);
        return t_1;
    }

    internal static std.acx* mdo(std.amf* a) {
        return (std.acx*)(a);
    }

    internal static std.adb* mdq(std.amj* a) {
        return (std.adb*)(a);
    }

    internal static uint hfi(std.ss* A_0) {
        var t_0 = (uint)536870911;
        return t_0;
    }

    internal static bool hfj(std.fi* a, std.fi* _Right) {
        var t_0 = a;
        var t_1 = (*(uint*)t_0);
        var t_2 = _Right;
        var t_3 = (*(uint*)t_2);
        var t_4 = (t_1 == t_3);
        var t_5 = t_4;
        return t_5;
    }

    internal static bool hfk(std.fi* a, std.fi* _Right) {
        var t_0 = a;
        var t_1 = (*(uint*)t_0);
        var t_2 = _Right;
        var t_3 = (*(uint*)t_2);
        var t_4 = (t_1 != t_3);
        var t_5 = t_4;
        return t_5;
    }

    internal static std.aml* hfm(std.aml* a, std.amk* _Pnode, std.avk* _Plist) {
        (*(uint*)a) = (uint)(_Pnode);
        return a;
    }

    internal static void hfn(std.avl* a, std.amk* _Ptr, uint _Count) {
        erq(_Ptr, _Count, 44);
    }

    internal static std.avk* hfo(std.adc* a) {
        return (std.avk*)(a);
    }

    internal static std.avl* hfp(std.adc* a) {
        return (std.avl*)(a);
    }

    internal static void hfq(std.adc* a) {
        var t_0 = hre(a);
        (*(uint*)a) = (uint)(t_0);
    }

    internal static std.amk** hfr(std.st* a) {
        return (*(std.amk***)a);
    }

    internal static std.amm* hft(std.avm* a) {
        return (std.amm*)(a);
    }

    internal static std.amm* mgo(std.avm* a) {
        return (std.amm*)(a);
    }

    internal static std.amn* hfu(std.avm* a) {
        return (std.amn*)(a);
    }

    internal static cs.csElement** mdt(std.adf* a) {
        var t_0 = ((byte*)a + 8);
        var t_1 = (cs.csElement**)(t_0);
        return t_1;
    }

    internal static std.amq* hfv(std.amo* a) {
        return (std.amq*)(a);
    }

    internal static std.amq* mgp(std.amo* a) {
        return (std.amq*)(a);
    }

    internal static std.anb* mdx(std.ana* a) {
        return (std.anb*)(a);
    }

    internal static std.adq* mdy(std.anb* a) {
        return (std.adq*)(a);
    }

    internal static std.adn* hfw(std.adn* a, std.ado* _Pnode, std.adq* _Plist) {
        (*(uint*)a) = (uint)(_Pnode);
        return a;
    }

    internal static void hfy(std.avs* a, std.ado* _Ptr, uint _Count) {
        erq(_Ptr, _Count, 64);
    }

    internal static std.avs* hfz(std.adr* a) {
        return (std.avs*)(a);
    }

    internal static void hga(std.adr* a) {
        var t_0 = hro(a);
        (*(uint*)a) = (uint)(t_0);
    }

    internal static std.ado** hgb(std.th* a) {
        return (*(std.ado***)a);
    }

    internal static std.anc* hgd(std.avt* a) {
        return (std.anc*)(a);
    }

    internal static std.anc* mgr(std.avt* a) {
        return (std.anc*)(a);
    }

    internal static std.ane* hge(std.avt* a) {
        return (std.ane*)(a);
    }

    internal static CXmlNode*** mdz(std.ads* a) {
        var t_0 = ((byte*)a + 8);
        var t_1 = (CXmlNode***)(t_0);
        return t_1;
    }

    internal static bool hgf(std.fl* a, std.fl* _Right) {
        var t_0 = a;
        var t_1 = (*(uint*)t_0);
        var t_2 = _Right;
        var t_3 = (*(uint*)t_2);
        var t_4 = (t_1 == t_3);
        var t_5 = t_4;
        return t_5;
    }

    internal static bool hgg(std.fl* a, std.fl* _Right) {
        var t_0 = a;
        var t_1 = (*(uint*)t_0);
        var t_2 = _Right;
        var t_3 = (*(uint*)t_2);
        var t_4 = (t_1 != t_3);
        var t_5 = t_4;
        return t_5;
    }

    internal static std.ang* hgi(std.ang* a, std.anf* _Pnode, std.avu* _Plist) {
        (*(uint*)a) = (uint)(_Pnode);
        return a;
    }

    internal static void hgj(std.avv* a, std.anf* _Ptr, uint _Count) {
        erq(_Ptr, _Count, 24);
    }

    internal static std.avu* hgk(std.adt* a) {
        return (std.avu*)(a);
    }

    internal static std.avv* hgl(std.adt* a) {
        return (std.avv*)(a);
    }

    internal static void hgm(std.adt* a) {
        var t_0 = hsc(a);
        (*(uint*)a) = (uint)(t_0);
    }

    internal static std.anf** hgn(std.tn* a) {
        return (*(std.anf***)a);
    }

    internal static std.agl* hgp(std.avw* a) {
        return (std.agl*)(a);
    }

    internal static sbyte** mec(std.adv* a) {
        var t_0 = ((byte*)a + 8);
        var t_1 = (sbyte**)(t_0);
        return t_1;
    }

    internal static sbyte** med(std.adv* a) {
        return (sbyte**)(a);
    }

    internal static std.avx* hgq(std.adv* a) {
        return (std.avx*)(a);
    }

    internal static std.anh* hgr(std.avy* a) {
        return (std.anh*)(a);
    }

    internal static FileCord** mee(std.adw* a) {
        var t_0 = ((byte*)a + 8);
        var t_1 = (FileCord**)(t_0);
        return t_1;
    }

    internal static FileCord** mef(std.adw* a) {
        return (FileCord**)(a);
    }

    internal static std.avz* hgs(std.adw* a) {
        return (std.avz*)(a);
    }

    internal static std.ani* hgt(std.awa* a) {
        return (std.ani*)(a);
    }

    internal static cs.kr** meg(std.adx* a) {
        var t_0 = ((byte*)a + 8);
        var t_1 = (cs.kr**)(t_0);
        return t_1;
    }

    internal static cs.kr** meh(std.adx* a) {
        return (cs.kr**)(a);
    }

    internal static std.awb* hgu(std.adx* a) {
        return (std.awb*)(a);
    }

    internal static std.anj* hgv(std.awc* a) {
        return (std.anj*)(a);
    }

    internal static std.ank* hgw(std.awc* a) {
        return (std.ank*)(a);
    }

    internal static cs.me** mei(std.ady* a) {
        var t_0 = ((byte*)a + 8);
        var t_1 = (cs.me**)(t_0);
        return t_1;
    }

    internal static std.anj* mej(std.ady* a) {
        return (std.anj*)(a);
    }

    internal static uint** hgx(std.awd* a) {
        var t_0 = ((byte*)a + 4);
        var t_1 = (uint**)(t_0);
        return t_1;
    }

    internal static uint** hgy(std.awd* a) {
        return (uint**)(a);
    }

    internal static void hgz(std.anl* a) {
        var t_0 = (*(uint**)a);
        if (t_0 != null) {
            var t_5 = ((byte*)a + 8);
            var t_6 = (*(uint**)t_5);
            var t_11 = (uint)(t_6 - t_0);
            erq(t_0, t_11, 4);
            var t_12 = (uint)0;
            (*(uint*)a) = t_12;
            var t_13 = ((byte*)a + 4);
            var t_14 = (uint)0;
            (*(uint*)t_13) = t_14;
            var t_15 = ((byte*)a + 8);
            var t_16 = (uint)0;
            (*(uint*)t_15) = t_16;
        }
    }

    internal static bool hha(std.anl* a, uint _Newcapacity) {
        var t_0 = (uint)0;
        (*(uint*)a) = t_0;
        var t_1 = ((byte*)a + 4);
        var t_2 = (uint)0;
        (*(uint*)t_1) = t_2;
        var t_3 = ((byte*)a + 8);
        var t_4 = (uint)0;
        (*(uint*)t_3) = t_4;
        var t_5 = (uint)_Newcapacity;
        var t_6 = (uint)0;
        var t_7 = (t_5 == t_6);
        if (t_7) {
            return false;
        }
        var t_11 = (uint)1073741823;
        var t_12 = (t_11 < _Newcapacity);
        if (t_12) {
            hsr();
        }
        var t_13 = (uint)4;
        var t_14 = (uint*)erp(_Newcapacity, t_13, true);
        (*(uint**)a) = t_14;
        var t_15 = ((byte*)a + 4);
        (*(uint**)t_15) = t_14;
        var t_20 = (t_14 + _Newcapacity);
        var t_21 = ((byte*)a + 8);
        (*(uint**)t_21) = t_20;
        return true;
    }

    internal static uint* hhb(std.anl* a, uint* _Dest, uint _Count, uint* _Val) {
        std.ey t_0 = new std.ey();
        return jmi(_Dest, _Count, _Val, (std.anm*)a, t_0);
    }

    internal static std.ann* hhc(std.awe* a) {
        return (std.ann*)(a);
    }

    internal static ModelGroupRecord*** mek(std.aea* a) {
        var t_0 = ((byte*)a + 8);
        var t_1 = (ModelGroupRecord***)(t_0);
        return t_1;
    }

    internal static ModelGroupRecord*** mel(std.aea* a) {
        return (ModelGroupRecord***)(a);
    }

    internal static std.awf* hhd(std.aea* a) {
        return (std.awf*)(a);
    }

    internal static std.anq* hhe(std.ano* a) {
        return (std.anq*)(a);
    }
}
