using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Management;
using Microsoft.Win32;

internal partial class Module1
{
    internal  static unsafe void bcy(std.hu* d)
    {
        if ((((*(int*)((nint)d +(nint) 64)) & 1) != 0))
        {
            sbyte* e;
            if (btk(((std.ce*)d)) == null)
            {
                e = btl(((std.ce*)d));
            }
            else
            {
                e = bto(((std.ce*)d));
            }
            awx(((std.cz*)((nint)d +(nint) 68)) , bth(((std.ce*)d)) ,((uint)(((nint)e - (nint)bth(((std.ce*)d)))))  );
        }
        btn(((std.ce*)d) , null , null , null );
        btq(((std.ce*)d) , null , null );
        *(int*)((nint)d +(nint) 60) = (int)0;
        *(int*)((nint)d +(nint) 64) = (*(int*)((nint)d +(nint) 64)) &  -2 ;
    }

    internal  static unsafe std.am* bcz(std.am* d , sbyte* _Parg , std._Container_base0* _Pstring)
    {
        ayf(((std._Iterator_base0*)d) , (void*) _Pstring);
        *(int*)d = (int)_Parg;
        return(d);
    }
    internal  static unsafe std.am* bda(std.am* d , int _Off)
    {
        std.am* e = bdr(d ,  -_Off );
        return(e);
    }
    internal  static unsafe std.cv* bdb(std.cv* d , long _Off)
    {
        *(long*)d = _Off;
        *(long*)((nint)d +(nint) 8) = 0L;
        *(int*)((nint)d +(nint) 16) = (int)xz;
        return(d);
    }
    internal  static unsafe long bdc(std.cv* d)
    {
        long e = (*(long*)d + (*(int*)((nint)d +(nint) 8)));
        return(e);
    }
    internal  static unsafe std.ak* awr(std.ak* d , std.ak* _Right , uint _Roff , uint _Count)
    {
        if ((avv(_Right)) < _Roff)
        {
            aww(d);
        }
        uint e = ((avv(_Right)) - _Roff);
        if (e < _Count)
        {
            _Count = e;
        }
        if (((uint)(ya - (*(int*)((nint)d +(nint) 16)))) <= _Count)
        {
            axh(d);
        }
        if ((0u) < _Count)
        {
            e =((uint)((*(int*)((nint)d +(nint) 16)))) + _Count;
            
                if(awv(d , e , (0 != 0)))
            {
                aus(((awg(d) + (*(int*)((nint)d +(nint) 16))) ), ((bve(_Right) + (int)_Roff) ), _Count);
                awu(d , e);
            }
        }
        std.ak* f = d;
        return(f);
    }
    internal  static unsafe std.bx* bdg(std.bx* d , std.bx* _Right)
    {
        std.bx* e = bvj(d , _Right);
        return(e);
    }
    internal  static unsafe std.db* bdh(std.bx* d , std.db* e)
    {
        awp(e , (std.db*)((nint)d +(nint) 24));
        std.db* f = e;
        return(f);
    }
    internal  static unsafe void bdj(std.ht* d , FNELicense* _Val)
    {
        if (bdy(d , bev(_Val)))
        {
            uint e =((uint)((((nint)bev(_Val) - *(int*)d) / 96)));
            if ((*(int*)((nint)d +(nint) 4)) == (*(int*)((nint)d +(nint) 8)))
            {
                bdz(d , 1u);
            }
            bea(d , (FNELicense*)(*(int*)((nint)d +(nint) 4)) , (FNELicense*)(*(int*)((nint)d +(nint) 4)));
            bew(((std.hv*)((nint)d +(nint) 12)) , (FNELicense*)(*(int*)((nint)d +(nint) 4)) , beu((FNELicense*)(*(int*)d +((int)((e * 96u))))));
           *(int*)((nint)d +(nint) 4) = (*(int*)((nint)d +(nint) 4) + 96);
        }
        else
        {
            if ((*(int*)((nint)d +(nint) 4)) == (*(int*)((nint)d +(nint) 8)))
            {
                bdz(d , 1u);
            }
            bea(d , (FNELicense*)(*(int*)((nint)d +(nint) 4)) , (FNELicense*)(*(int*)((nint)d +(nint) 4)));
            bew(((std.hv*)((nint)d +(nint) 12)) , (FNELicense*)(*(int*)((nint)d +(nint) 4)) , beu(_Val));
            *(int*)((nint)d +(nint) 4) = (*(int*)((nint)d +(nint) 4) + 96);
        }
    }
    internal  static unsafe std.hy* bbu(std.ht* d , std.hy* e)
    {
        beb(e , (FNELicense*)(*(int*)d) , (std._Container_base0*)d);
        std.hy* f = e;
        return(f);
    }
    internal  static unsafe std.hy* bbv(std.ht* d , std.hy* e)
    {
        beb(e , (FNELicense*)(*(int*)((nint)d +(nint) 4)) , (std._Container_base0*)d);
        std.hy* f = e;
        return(f);
    }
    internal  static unsafe std.hv* bdk(std.ht* d , std.hv* e)
    {
        bct(e , ((std.hv*)((nint)d +(nint) 12)));
        std.hv* f = e;
        return(f);
    }
    internal  static unsafe void bdm(std.ht* d , FNELicense* _First , FNELicense* _Last)
    {
        bex(_First , _Last , ((std.hv*)((nint)d +(nint) 12)));
    }
    internal  static unsafe void bdn(std.hv* d , FNELicense* _Ptr , uint __unnamed001)
    {
        delete((void*)_Ptr);
    }
    internal  static unsafe void bdo(std.hq* d , std.hq* e)
    {
    }
    internal  static unsafe void bdp(std.hu* d , sbyte* _Ptr , uint _Count , int _State)
    {
        *(int*)((nint)d +(nint) 60) = (int)0;
       *(int*)((nint)d +(nint) 64) = _State;
        if ((_Count != 0u) && (((*(int*)((nint)d +(nint) 64)) & ((int)6)) != ((int)6)))
        {
            sbyte* e = axl(((std.cz*)((nint)d +(nint) 68)) , _Count);
            aus(e , _Ptr , _Count);
            *(int*)((nint)d +(nint) 60) = (int)((e + (int)_Count));
            if (((((*(int*)((nint)d +(nint) 64)) & ((int)4))) == 0))
            {
                btn(((std.ce*)d) , e , e , ((e + (int)_Count)) );
            }
            if (((((*(int*)((nint)d +(nint) 64)) & ((int)2))) == 0))
            {
                sbyte* f;
                if (((((*(int*)((nint)d +(nint) 64)) & ((int)16))) != 0))
                {
                    f = ((e + (int)_Count));
                }
                else
                {
                    f = e;
                }

                btq(((std.ce*)d) , e ,f ,((e + (int)_Count)) );
                if (bti(((std.ce*)d)) == null)
                {
                    btn(((std.ce*)d) , e , null , e );
                }
            }
            *(int*)((nint)d +(nint) 64) = ((*(int*)((nint)d +(nint) 64)) | ((int)1));
        }
    }
    internal  static unsafe int bdq(std.hu* d , int _Mode)
    {
        int e = 0;
        if ((_Mode & 1) == 0)
        {
            e = e |(int) ((int)4);
        }
        if ((_Mode & 2) == 0)
        {
            e = e |(int) ((int)2);
        }
        if ((_Mode & 8) != 0)
        {
            e = e |(int) ((int)8);
        }
        if ((_Mode & 4) != 0)
        {
            e = e |(int) ((int)16);
        }
        int f = e;
        return(f);
    }
    internal  static unsafe std.am* bdr(std.am* d , int _Off)
    {
       *(int*)d = *(int*)d + _Off;
        std.am* e = d;
        return(e);
    }
    internal  static unsafe FNELicense* bdu(std.hy* d)
    {
        FNELicense* e = bby(((std.hq*)d));
        return(e);
    }
    internal  static unsafe std.hy* bdv(std.hy* d)
    {
        bbz(((std.hq*)d));
        std.hy* e = d;
        return(e);
    }
    internal  static unsafe std.bx* bvj(std.bx* d , std.bx* _Right)
    {
        std.bx* e = awk(d , _Right , 0u ,yb );
        return(e);
    }
    internal  static unsafe bool bdw(std.bx* d , char* _Ptr)
    {
        bool e = false;
        if ((_Ptr != null) && ((nuint)bvf(d) <= (nuint)_Ptr) && ((nuint)_Ptr < (nuint)((nint)bvf(d) + *(int*)((nint)d +(nint) 16) * 2)))
        {
            e = true;
        }
        else
        {
            e = false;
        }
        bool f = e;
        return(f);
    }
    internal  static unsafe bool bdy(std.ht* d , FNELicense* _Ptr)
    {
        int e;
        if (((nuint)_Ptr < (uint)(*(int*)((nint)d +(nint) 4))) && ((uint)(*(int*)d) <= (nuint)_Ptr))
        {
            e = 1;
        }
        else
        {
            e = 0;
        }
        bool f = (e != 0);
        return(f);
    }
    internal  static unsafe void bdz(std.ht* d , uint _Count)
    {
        uint e = bbw(d);
        if ((bef(d) - _Count) < e)
        {
            beh(d);
            return;
        }
        e = (e + _Count);
        if (e <= bed(d))
        {
            return;
        }
       bec(d , beg(d ,((uint)(e))) );
    }
    internal  static unsafe void bea(std.ht* d , FNELicense* e , FNELicense* f)
    {
    }
    internal  static unsafe std.hy* beb(std.hy* d , FNELicense* _Parg , std._Container_base0* _Pvector)
    {
        bcu(((std.hq*)d) , _Parg , _Pvector);
        return(d);
    }
    internal  static unsafe uint bed(std.ht* d)
    {
        uint e =((uint)(((*(int*)((nint)d +(nint) 8) - *(int*)d) / 96)) );
        return(e);
    }
    internal  static unsafe uint bef(std.ht* d)
    {
        uint e = bej(((std.hv*)((nint)d +(nint) 12)));
        return(e);
    }
    internal  static unsafe uint beg(std.ht* d , uint _Count)
    {
        uint e = bed(d);
        uint l;
        if ((bef(d) - (e / 2u)) < e)
        {
            l = 0u;
        }
        else
        {
            l =((uint)((e + (e / 2u))));
        }

       e = l;
        if (e < _Count)
        {
            e = _Count;
        }
        uint f = e;
        return(f);
    }
    internal  static unsafe FNELicense* bei(std.hv* d , uint _Count)
    {
        FNELicense* e = bfa(_Count , null);
        return(e);
    }
    internal  static unsafe uint bej(std.hv* d)
    {
        uint e = 44739242u;
        uint l;
        if (0u < e)
        {
            l = e;
        }
        else
        {
            l = 1u;
        }
        uint f = l;
        return(f);
    }
    internal  static unsafe bool bek(std.ak* _Left , std.ak* _Right)
    {
        bool d = false;
        if (bem(_Left , _Right) == false)
        {
            d = true;
        }
        else
        {
            d = false;
        }
        bool e = d;
        return(e);
    }
    internal  static unsafe bool bem(std.ak* _Left , std.ak* _Right)
    {
        bool d = false;
        if ((bbp(_Left , _Right) == 0))
        {
            d = true;
        }
        else
        {
            d = false;
        }
        bool e = d;
        return(e);
    }
    internal  static unsafe bool bem(std.ak* _Left , sbyte* _Right)
    {
        bool d = false;
        if ((bbp(_Left , _Right) == 0))
        {
            d = true;
        }
        else
        {
            d = false;
        }
        bool e = d;
        return(e);
    }
    internal  static unsafe std.db* bep(std.db* _Arg)
    {
        std.db* d = _Arg;
        return(d);
    }
    internal  static unsafe std.bx* beq(std.bx* _Arg)
    {
        std.bx* d = _Arg;
        return(d);
    }
    internal  static unsafe std.ht* ber(std.ht* _Arg)
    {
        std.ht* d = _Arg;
        return(d);
    }
    internal  static unsafe bool bes(std.db* _Left , std.db* _Right)
    {
        bool d = false;
        if ((bfh(_Left , _Right) == false))
        {
            d = true;
        }
        else
        {
            d = false;
        }
        bool e = d;
        return(e);
    }
    internal  static unsafe bool bet(std.hv* _Left , std.hv* _Right)
    {
        bool d = false;
        if ((bfi(_Left , _Right) == false))
        {
            d = true;
        }
        else
        {
            d = false;
        }
        bool e = d;
        return(e);
    }
    internal  static unsafe FNELicense* beu(FNELicense* _Arg)
    {
        FNELicense* d = _Arg;
        return(d);
    }
    internal  static unsafe FNELicense* bev(FNELicense* _Val)
    {
        FNELicense* d = _Val;
        return(d);
    }
    internal  static unsafe void bew(std.hv* _Alval, FNELicense* _Pdest, FNELicense* _Src)
    {
        bfe(_Alval , _Pdest, beu(_Src));
    }
    internal  static unsafe void bex(FNELicense* _First , FNELicense* _Last , std.hv* _Al)
    {
        std._Nonscalar_ptr_iterator_tag d = bfj(_First , _Last);
        bex(_First , _Last , _Al , d);
    }
    internal  static unsafe FNELicense* bey(FNELicense* _First , FNELicense* _Last , FNELicense* _Dest)
    {
        FNELicense* d;
        std._Nonscalar_ptr_iterator_tag e = bfj(_First , _Dest);
        d = bey(_First , _Last , _Dest , e);
        return(d);
    }
    internal  static unsafe FNELicense* bez(std.ht* d , FNELicense* _First , FNELicense* _Last , FNELicense* _Ptr)
    {
        FNELicense* e = bfk(_First , _Last , _Ptr , ((std.hv*)((nint)d +(nint) 12)));
        return(e);
    }
    internal  static unsafe std.ak* bfb(std.ak* d , uint _Off , std.ak* _Right)
    {
        std.ak* e = bfb(d , _Off , _Right , 0u ,uint.MaxValue );
        return(e);
    }
    internal  static unsafe std.ak* bfb(std.ak* d , uint _Off , sbyte* _Ptr)
    {
        std.ak* e = bfb(d , _Off , _Ptr , aur(_Ptr));
        return(e);
    }
    internal  static unsafe uint bfc(std.ak* d)
    {
        uint e =((uint)((*(int*)((nint)d +(nint) 20))) );
        return(e);
    }
    internal  static unsafe void bfd(std.ak* d , uint _Newcap)
    {
        if (((uint)((*(int*)((nint)d +(nint) 16)))) <= _Newcap)
        {
            if ((((*(int*)((nint)d +(nint) 20)) != _Newcap)) == false)
            {
                return;
            }
            uint e =((uint)((*(int*)((nint)d +(nint) 16))));
            if (awv(d , _Newcap , true))
            {
                awu(d , e);
            }
        }
    }
    internal  static unsafe std.ak* bfb(std.ak* d , uint _Off , std.ak* _Right , uint _Roff , uint _Count)
    {
        if ((((uint)(*(int*)((nint)d +(nint) 16))) < _Off) || ((avv(_Right)) < _Roff))
        {
            aww(d);
        }
        uint e = ((avv(_Right)) - _Roff);
        if (e < _Count)
        {
            _Count = e;
        }
        if (((uint)(-1 - (*(int*)((nint)d +(nint) 16)))) <= _Count)
        {
            axh(d);
        }
        uint f;
        if ((0u) < _Count)
        {
            e =((uint)((*(int*)((nint)d +(nint) 16)))) + _Count;
            
                if(awv(d , e , (0 != 0)))
            {
                aut((awg(d) + ((int)(_Off + _Count))) ,(awg(d) + (int)_Off) , (uint)(((*(int*)((nint)d +(nint) 16)) - _Off)));
                if (d == _Right)
                {
                    if (_Off < _Roff)
                    {
                        f =((uint)((_Roff + _Count)));
                    }
                    else
                    {
                        f =((uint)((_Roff)));
                    }

                    aut(((awg(d) + (int)_Off) ) , ((awg(d) + (int)f)) , _Count);
                }
                else
                {
                    aus(((awg(d) + (int)_Off) ) , ((bve(_Right) + (int)_Roff)) , _Count);
                }

                awu(d , e);
            }
        }
        std.ak* l = d;
        return(l);
    }
    internal  static unsafe std.ak* bfg(std.ak* _Arg)
    {
        std.ak* d = _Arg;
        return(d);
    }
    internal  static unsafe bool bfh(std.db* d , std.db* e)
    {
        bool f = true;
        return(f);
    }
    internal  static unsafe bool bfi(std.hv* d , std.hv* e)
    {
        bool f = true;
        return(f);
    }
    internal  static unsafe std._Nonscalar_ptr_iterator_tag bfj(FNELicense* d , FNELicense* e)
    {
        std._Nonscalar_ptr_iterator_tag f;
        std._Nonscalar_ptr_iterator_tag l = default(std._Nonscalar_ptr_iterator_tag);
        f = l;
        return(f);
    }
    internal  static unsafe void bex(FNELicense* _First , FNELicense* _Last , std.hv* _Al , std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
        while (_First != _Last)
        {
            bfm(_Al , _First);
            _First =((FNELicense*)(((nint)_First + 96)));
        }
    }
    internal  static unsafe FNELicense* bey(FNELicense* _First , FNELicense* _Last , FNELicense* _Dest , std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
        while (_First != _Last)
        {
            bfl(_Dest , bfn(_First));
            _Dest =((FNELicense*)(((nint)_Dest + 96)));
            _First =((FNELicense*)(((nint)_First + 96)));
        }
        FNELicense* d = _Dest;
        return(d);
    }
    internal  static unsafe FNELicense* bfk(FNELicense* _First , FNELicense* _Last , FNELicense* _Dest , std.hv* _Al)
    {
        FNELicense* d;
        std._Nonscalar_ptr_iterator_tag e = bfj(_First , _Dest);
        d = bfp(_First , _Last , _Dest , _Al , bfo(_First) , e);
        return(d);
    }
    internal  static unsafe void bfm(std.hv* _Alval, FNELicense* _Pdest)
    {
        bfq(_Alval , _Pdest);
    }
    internal  static unsafe FNELicense* bfn(FNELicense* _Arg)
    {
        FNELicense* d = _Arg;
        return(d);
    }
    internal  static unsafe FNELicense* bfo(FNELicense* d)
    {
        FNELicense* e = (FNELicense*)0;
        return(e);
    }
    internal  static unsafe void bfq(std.hv* d, FNELicense* _Ptr)
    {
        bfr(_Ptr);
    }
    internal  static unsafe void bfr(FNELicense* _Ptr)
    {
        bfs(_Ptr , 0u);
    }
    internal  static unsafe void* bfs(FNELicense* d , uint e)
    {
        bft(d);
        if ((e & 1u) != 0u)
        {
            delete((void*)d);
        }
        void* f = (void*)d;
        return(f);
    }
    internal  static unsafe void bge(ActivationRegEntry* d , ActivationRegEntry* rhs)
    {
        bha((UserInfo*)((nint)d +(nint) 56) , ((UserInfo*)((nint)rhs +(nint) 56)));
        awq(((std.ak*)((nint)d +(nint) 28)) , ((std.ak*)((nint)rhs +(nint) 28)));
        awq(((std.ak*)d) , ((std.ak*)rhs));
        *(long*)((nint)d +(nint) 168) = *(long*)((nint)rhs +(nint) 168);
        *(byte*)((nint)d +(nint) 176) = *(byte*)((nint)rhs +(nint) 176);
        *(byte*)((nint)d +(nint) 177) = *(byte*)((nint)rhs +(nint) 177);
        *(byte*)((nint)d +(nint) 178) = *(byte*)((nint)rhs +(nint) 178);
        *(long*)((nint)d +(nint) 184) = *(long*)((nint)rhs +(nint) 184);
    }
    internal  static unsafe bool bgf(ActivationRegEntry* d , ActivationRegEntry* rhs)
    {
        bool e = false;
        if (bem(((std.ak*)((nint)d +(nint) 28)) , ((std.ak*)((nint)rhs +(nint) 28))) && ((*(byte*)((nint)d +(nint) 176)) == (*(byte*)((nint)rhs +(nint) 176))) && ((*(long*)((nint)d +(nint) 168)) == (*(long*)((nint)rhs +(nint) 168))) && ((*(byte*)((nint)d +(nint) 178)) == (*(byte*)((nint)rhs +(nint) 178))) && ((*(long*)((nint)d +(nint) 184)) == (*(long*)((nint)rhs +(nint) 184))))
        {
            e = true;
        }
        else
        {
            e = false;
        }
        bool f = e;
        return(f);
    }
    internal  static unsafe void bha(UserInfo* d , UserInfo* rhs)
    {
        awq(((std.ak*)d) , ((std.ak*)rhs));
        awq(((std.ak*)((nint)d +(nint) 28)) , ((std.ak*)((nint)rhs +(nint) 28)));
        awq(((std.ak*)((nint)d +(nint) 56)) , ((std.ak*)((nint)rhs +(nint) 56)));
        awq(((std.ak*)((nint)d +(nint) 84)) , ((std.ak*)((nint)rhs +(nint) 84)));
    }
    internal  static unsafe string GetString(std.ak* str)
    {
        string d = new string(avu(str));
        return(d);
    }
    internal  static unsafe string wGetString(std.bx* str)
    {
        string d = new string(bhd(str));
        return(d);
    }

    internal static  void CreateAndShowActivationHTMLPage(string filename , string name , string version , string serial , string company , string email , string actcode)
    {
        string fileNoForm;
        string fileEmail;
        string fileFAX = null;
        fileEmail = null;
        fileNoForm = null;
        fileFAX = CreateModifiedActivationHTMLPage("registerproductfax.html" , name , version , serial , company , email , "" , "" , actcode);
        if (string.IsNullOrEmpty(fileFAX))
        {
            return;
        }
        fileEmail = CreateModifiedActivationHTMLPage("registerproductemail.html" , name ,version , serial , company , email , "" , "" , actcode);
        if (string.IsNullOrEmpty(fileEmail))
        {
            return;
        }
        fileNoForm = CreateModifiedActivationHTMLPage(filename , name , version , serial , company ,email , Path.GetFileName(fileFAX) , Path.GetFileName(fileEmail) , actcode);
        if (string.IsNullOrEmpty(fileNoForm))
        {
            return;
        }
        ShowWebPage(fileNoForm , (0 != 0));
    }
    internal  static DialogResult bhb(string s1 , string s2 , MessageBoxButtons buttons , MessageBoxIcon icon , MessageBoxDefaultButton defaultButton)
    {
        Form form_for_message_box = null;
        form_for_message_box =(((new Form())));
        form_for_message_box.TopMost = true;
        DialogResult result = MessageBox.Show(form_for_message_box ,s1 , s2 , buttons , icon , defaultButton);
        form_for_message_box.Dispose();
        return(result);
    }
    internal static  void NameSplit(string name ,ref string fname ,ref string lname )
    {
        string str1 = null;
        str1 = name.Trim();
        int num1 = str1.LastIndexOf(' ');
        if ((num1 > 0))
        {
            fname = str1.Substring(0 , num1);
        }
        else
        {
            fname = "";
        }
        lname = str1.Substring((num1 + 1));
    }
    internal static  RegistryKey GetWriteableRegistryBranch()
    {
        RegistryKey destBranch = null;
        switch (RegistryBranch)
        {
            case 1:
            {
                destBranch = Registry.LocalMachine;
                break;
            }
            case 2:
            {
                destBranch = Registry.CurrentUser;
                break;
            }
            case 3:
            {
                destBranch = null;
                break;
            }
            default:
            {
                if (CheckForWriteableKey(Registry.LocalMachine))
                {
                    RegistryBranch = 1;
                    destBranch = Registry.LocalMachine;
                }
                else if (CheckForWriteableKey(Registry.CurrentUser))
                {
                    RegistryBranch = 2;
                    destBranch = Registry.CurrentUser;
                }
                else
                {
                    RegistryBranch = 3;
                    destBranch = null;
                }
                break;
            }
        }
        return(destBranch);
    }
    internal static  RegistryKey OpenSubkeyIfDataExists(string pathname , bool hkcu_first)
    {
        RegistryKey sKeyToReturn;
        RegistryKey sKeyCond = null;
        sKeyToReturn = null;
        if (hkcu_first)
        {
            sKeyCond = Registry.CurrentUser.OpenSubKey(pathname);
            if (sKeyCond != null)
            {
                sKeyToReturn = sKeyCond;
                return(sKeyToReturn);
            }
        }
        sKeyToReturn = Registry.LocalMachine.OpenSubKey(pathname);
        if (((sKeyToReturn != null)==false) & ((hkcu_first == false)))
        {
           sKeyToReturn = Registry.CurrentUser.OpenSubKey(pathname);
        }
        return(sKeyToReturn);
    }
    internal static  RegistryKey OpenSubkeyReadonly(string pathname)
    {
        string path = null;
        RegistryKey hkKey = null;
        path = pathname;
        if (path.StartsWith("HKLM\\"))
        {
            hkKey = Registry.LocalMachine;
            path = path.Substring(5);
        }
        else if (path.StartsWith("HKCU\\"))
        {
            hkKey = Registry.CurrentUser;
            path = path.Substring(5);
        }
        else
        {
            hkKey = Registry.LocalMachine;
        }
        RegistryKey sKeyToReturn;
        if (hkKey == null)
        {
            sKeyToReturn = null;
        }
        else
        {
            sKeyToReturn =hkKey.OpenSubKey(path);
        }
        return(sKeyToReturn);
    }
    internal static  long GetNagTime(OfficeVer ver ,bool FNECallHome)
    {
        RegistryKey sKeyLic = null;
        long t_last_nag_check;
        long rv;
        string KeyName = null;
        sKeyLic = OpenNagSecurityKey(ver);
        if (sKeyLic == null)
        {
            rv = FNECallHome ? ((int)-1) : ((int)0);
            return(rv);
        }
        KeyName = FNECallHome ? ("FNECallHome") : ("RegistrationNag");
        t_last_nag_check = GetTimeFromOpenKey(sKeyLic , KeyName , (1 != 0));
        sKeyLic.Close();
        if ((t_last_nag_check == (int)-1) || (t_last_nag_check == 1))
        {
            rv = FNECallHome ? ((int)-1) : ((int)0);
        }
        else
        {
            rv = t_last_nag_check;
        }
        return(rv);
    }
    internal  static void bhc(Dictionary<string , string> response , string keyword , string value)
    {
        int state_begin_idx = value.IndexOf(("<" + keyword) + (">"));
        if (state_begin_idx != -1)
        {
            int end_tag_idx = value.IndexOf(("</" + keyword) + (">"));
            if (end_tag_idx != -1)
            {
                state_begin_idx += keyword.Length + 2;
                response.Remove(keyword);
                response.Add(keyword , value.Substring(state_begin_idx , end_tag_idx - state_begin_idx).Trim());
            }
        }
    }
    internal static  unsafe char* bhd(std.bx* d)
    {
        char* e = awm(d);
        return(e);
    }
    internal static  unsafe bool bhe(FNELicense* d , FNELicense* rhs)
    {
        int e;
        if (bem(((std.ak*)d) , ((std.ak*)rhs)) && bem(((std.ak*)((nint)d +(nint) 28)) , ((std.ak*)((nint)rhs +(nint) 28))))
        {
            e = 1;
        }
        else
        {
            e = 0;
        }
        bool f = (e != 0);
        return(f);
    }
    internal static  unsafe tm* bhg(FNELicense* d)
    {
        tm* e = ((tm*)((nint)d +(nint) 60));
        return(e);
    }
    internal static  unsafe bool bhh(FNELicense* d)
    {
        bool e = ((*(byte*)((nint)d +(nint) 57)) != 0);
        return(e);
    }
    internal static  unsafe int bib(std.ak* featureName , ProdCode* prod , LevCode* lev)
    {
        int rv;
        if (bem(featureName , FNE_Feature_co_profe))
        {
            *prod = ProdCode.CO;
            *lev = LevCode.Professional;
            rv = 1;
        }
        else if (bem(featureName , FNE_Feature_cd_profe))
        {
            *prod = ProdCode.CD;
            *lev = LevCode.Professional;
            rv = 2;
        }
        else if (bem(featureName , FNE_Feature_cd_prime))
        {
            *prod = 0;
            *lev = LevCode.Prime;
            rv = 4;
        }
        else
        {
            rv = 0;
        }
        return(rv);
    }
    internal  static  unsafe bool big(FNEActivationHelperBase* d, FNELicense* feature)
    {
        bool e = bhz(((std.ht*)((nint)d +(nint) 4)) , feature);
        return(e);
    }
    internal  static  unsafe bool bih(FNEActivationHelperBase* d , std.ht* activatedLicenses , std.ak* featureName)
    {
        bool e = bia(activatedLicenses , featureName);
        return(e);
    }
    internal static  unsafe bool bij(std.ht* d)
    {
        int f;
        if ((*(int*)d) == (*(int*)((nint)d +(nint) 4)))
        {
            f = 1;
        }
        else
        {
            f = 0;
        }
        bool e = (f != 0);
        return(e);
    }
    internal static  unsafe FNELicense* bvi(std.ht* d , uint _Pos)
    {
        FNELicense* e = ((FNELicense*)(*(int*)d + (int)(_Pos * 96u)));
        return(e);
    }
    internal static  unsafe std.hq* bcu(std.hq* d)
    {
       *(int*)d = (int)0;
        return(d);
    }
    internal static  unsafe bool bik(std.ht* d , uint _Capacity)
    {
        *(int*)d = (int)0;
       *(int*)((nint)d +(nint) 4) = (int)0;
        *(int*)((nint)d +(nint) 8) = (int)0;
        bool e = false;
        if (_Capacity == 0u)
        {
            e = false;
            return(e);
        }
        if ((bef(d) < _Capacity))
        {
            beh(d);
        }
        else
        {
            *(int*)d = (int)bei(((std.hv*)((nint)d +(nint) 12)) , _Capacity);
           *(int*)((nint)d +(nint) 4) = *(int*)d;
            *(int*)((nint)d +(nint) 8) = *(int*)d + (int)_Capacity * 96;
        }
        e = true;
        return(e);
    }
    internal static  unsafe FNELicense* bil(std.ht* d , std.hq _First , std.hq _Last , FNELicense* _Ptr)
    {
        FNELicense* e = bim(_First , _Last , _Ptr , ((std.hv*)((nint)d +(nint) 12)));
        return(e);
    }
    internal static  unsafe std._Nonscalar_ptr_iterator_tag bin(std.hq* d , FNELicense** e)
    {
        std._Nonscalar_ptr_iterator_tag f;
        std._Nonscalar_ptr_iterator_tag l = default(std._Nonscalar_ptr_iterator_tag);
        f = l;
        return(f);
    }
    internal static  unsafe void bip(std.hv* _Alval, FNELicense* _Pdest, FNELicense* _Src)
    {
        bvp(_Alval , _Pdest , biq(_Src));
    }
    internal static  unsafe void bvp(std.hv* d , FNELicense* _Ptr , FNELicense* _Val)
    {
        bir(_Ptr , _Val);
    }
    internal static  unsafe FNELicense* biq(FNELicense* _Arg)
    {
        FNELicense* d = _Arg;
        return(d);
    }
    internal  static  unsafe void biu(FNEActivationHelperWin* d , std.ak* inMessage , bool inSpecificErrorDetection)
    {
        MessagePopupMoreLessErrorLog(inMessage , inSpecificErrorDetection);
    }
    internal  static  unsafe void biv(FNEActivationHelperWin* d , std.ak* inToAddress , std.ak* inSubject , std.ak* inBody , std.ak* inAttachmentPath)
    {
        string sBody;
        string sEmailComposition = null;
        sBody = null;
        string sAttachmentPath = null;
        sEmailComposition = "mailto:" + GetString(inToAddress);
        sEmailComposition += "?subject=" + GetString(inSubject);
        sBody = GetString(inBody);
        if (((bbm(inAttachmentPath)==false))) {
            sAttachmentPath = GetString(inAttachmentPath);
            sBody += "\r\n\r\nBefore sending, please attach to this email the following file: ";
            sBody += System.IO.Path.GetFileName(sAttachmentPath);
            sBody += "\r\nfrom file:///" + System.IO.Path.GetDirectoryName(sAttachmentPath);
            sEmailComposition += "&attachment=" + sAttachmentPath;
        }
        sEmailComposition = Uri.EscapeUriString(sEmailComposition);
        sBody = Uri.EscapeDataString(sBody);
        sEmailComposition += "&body=" + sBody;
        ShowWebPage(sEmailComposition , (1 != 0));
    }
    internal static  unsafe uint _tcsclen(sbyte* _String)
    {
        uint length = _mbslen((byte*)_String);
        return(length);
    }
    internal static  double biw(long _Time1 , long _Time2)
    {
        double value = _difftime64(_Time1 , _Time2);
        return(value);
    }
    internal static  unsafe long bix(tm* _Tm)
    {
        long time_rv = _mktime64(_Tm);
        return(time_rv);
    }
    internal static  unsafe bool biy(FNELicense* d , FNELicense* rhs)
    {
        int e;
        if ((bhe(d , rhs) == false))
        {
            e = 1;
        }
        else
        {
            e = 0;
        }
        bool f = (e != 0);
        return(f);
    }
    internal static  unsafe void biz(FNELicense* d , std.ak* fName)
    {
        awq(((std.ak*)d) ,fName);
    }
}
