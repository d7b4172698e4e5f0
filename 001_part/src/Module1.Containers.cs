/*
 * Raw-memory helpers for two container shapes used across the program: ordered trees and growable
 * vectors. Both are handled through pointer casts and fixed byte offsets rather than fields. A
 * tree object keeps its head-node pointer in its first 4 bytes and its element count in the next
 * 4, and the value inside a tree node starts 16 bytes past the node's start. A vector object keeps
 * three pointers: the first element at offset 0, one past the last stored element at offset 4, and
 * one past the allocated capacity at offset 8. Most iterators are a single word holding a node or
 * element pointer, so comparing iterators compares those words. A tree must be constructed before
 * any end, size or leftmost accessor is used, because those read the head pointer and count that
 * construction writes.
 */
#pragma warning disable CS0219

internal unsafe partial class Module1
{
    /// <summary>
    /// Initializes the iterator by viewing the same memory as std.bao and forwarding to that
    /// overload, then returns the same pointer so the call can be used inline.
    /// </summary>
    internal static std.aqs* InitTreeIterator(std.aqs* a) {
        InitTreeIterator((std.bao*)a);
        return a;
    }

    /// <summary>
    /// The iterator's first word is the node address; the stored value begins 16 bytes into the
    /// node, after its link words. The result therefore points inside the node and is only
    /// meaningful while that node is still allocated.
    /// </summary>
    internal static std.aqt* TreeIteratorDereference(std.aqs* a) {
        var t_0 = (*(byte**)a);
        var t_1 = (t_0 + 16);
        return (std.aqt*)(t_1);
    }

    /// <summary>
    /// Builds the end iterator by copying the tree's head pointer into b: the head node acts as the
    /// past-the-end position, so traversal stops when an iterator equals it. Returns b for
    /// chaining.
    /// </summary>
    internal static std.aqs* GetTreeEnd(apr* a, std.aqs* b) {
        (*(std.aqw**)b) = (*(std.aqw**)a);
        return b;
    }

    /// <summary>
    /// Forwards to the std.aqu overload, which views the same memory under that type.
    /// </summary>
    internal static void DestroyTree(apr* a) {
        DestroyTree((std.aqu*)a);
    }

    /// <summary>
    /// Zeroes the head word (offset 0) and the count word (offset 4) before asking TreeBuyHeadNode
    /// for a head, so the object is in a defined empty state while that call runs. The new head is
    /// then stored at offset 0, and the count stays 0.
    /// </summary>
    internal static apr* ConstructTree(apr* a) {
        (*(uint*)a) = 0;
        var t_0 = ((byte*)a + 4);
        (*(uint*)t_0) = 0;
        var t_1 = TreeBuyHeadNode((std.axm*)a);
        (*(std.aqw**)a) = t_1;
        return a;
    }

    /// <summary>
    /// Equality is decided only by the first 32-bit word of each iterator, the node address; two
    /// iterators over different trees are never told apart beyond that.
    /// </summary>
    internal static bool TreeIteratorEqual(std.gm* a, std.gm* _Right) {
        var t_0 = a;
        var t_1 = (*(uint*)t_0);
        var t_2 = _Right;
        var t_3 = (*(uint*)t_2);
        var t_4 = (t_1 == t_3);
        return t_4;
    }

    /// <summary>
    /// Same pattern as the std.aqs overload, forwarding through std.bar.
    /// </summary>
    internal static std.aqv* InitTreeIterator(std.aqv* a) {
        InitTreeIterator((std.bar*)a);
        return a;
    }

    /// <summary>
    /// For this tree type, too, the value sits 16 bytes past the node start.
    /// </summary>
    internal static std.aqw* TreeIteratorDereference(std.aqv* a) {
        var t_0 = (*(byte**)a);
        var t_1 = (t_0 + 16);
        return (std.aqw*)(t_1);
    }

    /// <summary>
    /// The head pointer doubles as the end position; it is copied, not looked up.
    /// </summary>
    internal static std.aqv* GetTreeEnd(aps* a, std.aqv* b) {
        (*(std.aqx**)b) = (*(std.aqx**)a);
        return b;
    }

    internal static void DestroyTree(aps* a) {
        DestroyTree((std.aqx*)a);
    }

    /// <summary>
    /// The count is zeroed together with the head word, so a freshly built tree reports size 0
    /// without a separate step.
    /// </summary>
    internal static aps* ConstructTree(aps* a) {
        (*(uint*)a) = 0;
        var t_0 = ((byte*)a + 4);
        (*(uint*)t_0) = 0;
        var t_1 = TreeBuyHeadNode((std.axn*)a);
        (*(std.aqx**)a) = t_1;
        return a;
    }

    /// <summary>
    /// Compares node addresses held in the first word; equal addresses mean the same position.
    /// </summary>
    internal static bool TreeIteratorEqual(std.gn* a, std.gn* _Right) {
        var t_0 = a;
        var t_1 = (*(uint*)t_0);
        var t_2 = _Right;
        var t_3 = (*(uint*)t_2);
        var t_4 = (t_1 == t_3);
        return t_4;
    }

    internal static std.aqy* InitTreeIterator(std.aqy* a) {
        InitTreeIterator((std.bau*)a);
        return a;
    }

    /// <summary>
    /// Returns a pointer into the node, 16 bytes in, not a copy of the value.
    /// </summary>
    internal static std.aqz* TreeIteratorDereference(std.aqy* a) {
        var t_0 = (*(byte**)a);
        var t_1 = (t_0 + 16);
        return (std.aqz*)(t_1);
    }

    internal static std.aqy* GetTreeEnd(apt* a, std.aqy* b) {
        (*(std.ara**)b) = (*(std.ara**)a);
        return b;
    }

    internal static void DestroyTree(apt* a) {
        DestroyTree((std.ara*)a);
    }

    /// <summary>
    /// Head first zeroed, then replaced by the node that TreeBuyHeadNode returns; callers must not
    /// read the head between those steps.
    /// </summary>
    internal static apt* ConstructTree(apt* a) {
        (*(uint*)a) = 0;
        var t_0 = ((byte*)a + 4);
        (*(uint*)t_0) = 0;
        var t_1 = TreeBuyHeadNode((std.axo*)a);
        (*(std.ara**)a) = t_1;
        return a;
    }

    internal static bool TreeIteratorEqual(std.go* a, std.go* _Right) {
        var t_0 = a;
        var t_1 = (*(uint*)t_0);
        var t_2 = _Right;
        var t_3 = (*(uint*)t_2);
        var t_4 = (t_1 == t_3);
        return t_4;
    }

    internal static std.arb* InitTreeIterator(std.arb* a) {
        InitTreeIterator((std.bax*)a);
        return a;
    }

    internal static std.arc* TreeIteratorDereference(std.arb* a) {
        var t_0 = (*(byte**)a);
        var t_1 = (t_0 + 16);
        return (std.arc*)(t_1);
    }

    /// <summary>
    /// End iterator for std.ard-headed trees: the head pointer written into b.
    /// </summary>
    internal static std.arb* GetTreeEnd(apu* a, std.arb* b) {
        (*(std.ard**)b) = (*(std.ard**)a);
        return b;
    }

    internal static void DestroyTree(apu* a) {
        DestroyTree((std.ard*)a);
    }

    /// <summary>
    /// Construction sequence shared with the other tree types: zero head, zero count, install the
    /// bought head.
    /// </summary>
    internal static apu* ConstructTree(apu* a) {
        (*(uint*)a) = 0;
        var t_0 = ((byte*)a + 4);
        (*(uint*)t_0) = 0;
        var t_1 = TreeBuyHeadNode((std.axp*)a);
        (*(std.ard**)a) = t_1;
        return a;
    }

    internal static bool TreeIteratorEqual(std.gp* a, std.gp* _Right) {
        var t_0 = a;
        var t_1 = (*(uint*)t_0);
        var t_2 = _Right;
        var t_3 = (*(uint*)t_2);
        var t_4 = (t_1 == t_3);
        return t_4;
    }

    internal static std.arf* InitTreeIterator(std.arf* a) {
        InitTreeIterator((std.bba*)a);
        return a;
    }

    internal static std.arg* TreeIteratorDereference(std.arf* a) {
        var t_0 = (*(byte**)a);
        var t_1 = (t_0 + 16);
        return (std.arg*)(t_1);
    }

    /// <summary>
    /// The head word is read and written as std.ah** here, while DestroyTree below views the object
    /// as std.arh.
    /// </summary>
    internal static std.arf* GetTreeEnd(apv* a, std.arf* b) {
        (*(std.ah**)b) = (*(std.ah**)a);
        return b;
    }

    internal static void DestroyTree(apv* a) {
        DestroyTree((std.arh*)a);
    }

    /// <summary>
    /// The count at offset 4 starts at zero and is not touched by the head allocation.
    /// </summary>
    internal static apv* ConstructTree(apv* a) {
        (*(uint*)a) = 0;
        var t_0 = ((byte*)a + 4);
        (*(uint*)t_0) = 0;
        var t_1 = TreeBuyHeadNode((std.axq*)a);
        (*(std.ah**)a) = t_1;
        return a;
    }

    internal static bool TreeIteratorEqual(std.gq* a, std.gq* _Right) {
        var t_0 = a;
        var t_1 = (*(uint*)t_0);
        var t_2 = _Right;
        var t_3 = (*(uint*)t_2);
        var t_4 = (t_1 == t_3);
        return t_4;
    }

    internal static std.ari* InitTreeIterator(std.ari* a) {
        InitTreeIterator((std.bbd*)a);
        return a;
    }

    internal static std.arj* TreeIteratorDereference(std.ari* a) {
        var t_0 = (*(byte**)a);
        var t_1 = (t_0 + 16);
        return (std.arj*)(t_1);
    }

    /// <summary>
    /// The head word is copied as std.ai** into the iterator's first word.
    /// </summary>
    internal static std.ari* GetTreeEnd(apw* a, std.ari* b) {
        (*(std.ai**)b) = (*(std.ai**)a);
        return b;
    }

    internal static void DestroyTree(apw* a) {
        DestroyTree((std.ark*)a);
    }

    /// <summary>
    /// Same three-step construction, with the head typed std.ai.
    /// </summary>
    internal static apw* ConstructTree(apw* a) {
        (*(uint*)a) = 0;
        var t_0 = ((byte*)a + 4);
        (*(uint*)t_0) = 0;
        var t_1 = TreeBuyHeadNode((std.axr*)a);
        (*(std.ai**)a) = t_1;
        return a;
    }

    internal static bool TreeIteratorEqual(std.gr* a, std.gr* _Right) {
        var t_0 = a;
        var t_1 = (*(uint*)t_0);
        var t_2 = _Right;
        var t_3 = (*(uint*)t_2);
        var t_4 = (t_1 == t_3);
        return t_4;
    }

    internal static std.arl* InitTreeIterator(std.arl* a) {
        InitTreeIterator((std.bbg*)a);
        return a;
    }

    internal static std.arm* TreeIteratorDereference(std.arl* a) {
        var t_0 = (*(byte**)a);
        var t_1 = (t_0 + 16);
        return (std.arm*)(t_1);
    }

    internal static std.arl* GetTreeEnd(apx* a, std.arl* b) {
        (*(std.al**)b) = (*(std.al**)a);
        return b;
    }

    internal static void DestroyTree(apx* a) {
        DestroyTree((std.arn*)a);
    }

    /// <summary>
    /// The head node for std.apx trees comes from the std.axs overload of TreeBuyHeadNode.
    /// </summary>
    internal static apx* ConstructTree(apx* a) {
        (*(uint*)a) = 0;
        var t_0 = ((byte*)a + 4);
        (*(uint*)t_0) = 0;
        var t_1 = TreeBuyHeadNode((std.axs*)a);
        (*(std.al**)a) = t_1;
        return a;
    }

    internal static bool TreeIteratorEqual(std.gs* a, std.gs* _Right) {
        var t_0 = a;
        var t_1 = (*(uint*)t_0);
        var t_2 = _Right;
        var t_3 = (*(uint*)t_2);
        var t_4 = (t_1 == t_3);
        return t_4;
    }

    internal static std.aro* InitTreeIterator(std.aro* a) {
        InitTreeIterator((std.bbj*)a);
        return a;
    }

    internal static std.arp* TreeIteratorDereference(std.aro* a) {
        var t_0 = (*(byte**)a);
        var t_1 = (t_0 + 16);
        return (std.arp*)(t_1);
    }

    internal static std.aro* GetTreeEnd(apy* a, std.aro* b) {
        (*(std.am**)b) = (*(std.am**)a);
        return b;
    }

    internal static void DestroyTree(apy* a) {
        DestroyTree((std.arq*)a);
    }

    /// <summary>
    /// Two zero writes precede the head allocation, as for every tree constructor above.
    /// </summary>
    internal static apy* ConstructTree(apy* a) {
        (*(uint*)a) = 0;
        var t_0 = ((byte*)a + 4);
        (*(uint*)t_0) = 0;
        var t_1 = TreeBuyHeadNode((std.axt*)a);
        (*(std.am**)a) = t_1;
        return a;
    }

    internal static bool TreeIteratorEqual(std.gt* a, std.gt* _Right) {
        var t_0 = a;
        var t_1 = (*(uint*)t_0);
        var t_2 = _Right;
        var t_3 = (*(uint*)t_2);
        var t_4 = (t_1 == t_3);
        return t_4;
    }

    internal static std.arr* InitTreeIterator(std.arr* a) {
        InitTreeIterator((std.bbm*)a);
        return a;
    }

    internal static std.ars* TreeIteratorDereference(std.arr* a) {
        var t_0 = (*(byte**)a);
        var t_1 = (t_0 + 16);
        return (std.ars*)(t_1);
    }

    internal static std.arr* GetTreeEnd(apz* a, std.arr* b) {
        (*(std.an**)b) = (*(std.an**)a);
        return b;
    }

    internal static void DestroyTree(apz* a) {
        DestroyTree((std.art*)a);
    }

    /// <summary>
    /// Last of the fixed-pattern constructors; the head is stored as std.an*.
    /// </summary>
    internal static apz* ConstructTree(apz* a) {
        (*(uint*)a) = 0;
        var t_0 = ((byte*)a + 4);
        (*(uint*)t_0) = 0;
        var t_1 = TreeBuyHeadNode((std.axu*)a);
        (*(std.an**)a) = t_1;
        return a;
    }

    /// <summary>
    /// The pair's value, its const view and its allocator all start at the pair's own address, so
    /// the allocator takes no bytes ahead of the value. These three accessors differ only in the
    /// pointer type they return.
    /// </summary>
    internal static std.ahe* GetPairVal(std.aru* a) {
        return (std.ahe*)(a);
    }

    internal static std.ahe* GetPairValConst(std.aru* a) {
        return (std.ahe*)(a);
    }

    internal static std.ahf* GetPairAllocator(std.aru* a) {
        return (std.ahf*)(a);
    }

    /// <summary>
    /// Returns the address of the capacity-end field at offset 8, not its contents, so a caller can
    /// both read and overwrite it.
    /// </summary>
    internal static ModelFragment*** ModelFragmentVectorEnd(std.ModelFragmentVectorAlloc* a) {
        var t_0 = ((byte*)a + 8);
        return (ModelFragment***)(t_0);
    }

    /// <summary>
    /// Compares only the first 32-bit word of each iterator, the stored node address.
    /// </summary>
    internal static bool TreeIteratorEqual(std.et* a, std.et* _Right) {
        var t_0 = a;
        var t_1 = (*(uint*)t_0);
        var t_2 = _Right;
        var t_3 = (*(uint*)t_2);
        var t_4 = (t_1 == t_3);
        return t_4;
    }

    /// <summary>
    /// Exact negation of TreeIteratorEqual for std.et: true whenever the stored node addresses
    /// differ.
    /// </summary>
    internal static bool TreeIteratorNotEqual(std.et* a, std.et* _Right) {
        var t_0 = a;
        var t_1 = (*(uint*)t_0);
        var t_2 = _Right;
        var t_3 = (*(uint*)t_2);
        var t_4 = (t_1 != t_3);
        return t_4;
    }

    /// <summary>
    /// The node address is narrowed to a uint and written into the iterator's first word, which is
    /// the word the equality helpers compare.
    /// </summary>
    internal static std.ahh* InitTreeIterator(std.ahh* a, std.ahg* _Pnode, std.arw* _Plist) {
        (*(uint*)a) = (uint)(_Pnode);
        return a;
    }

    /// <summary>
    /// Frees _Count nodes through DeallocateElements, passing 32 as the size of one node of this
    /// tree type.
    /// </summary>
    internal static void DeallocateTreeNodes(std.arx* a, std.ahg* _Ptr, uint _Count) {
        DeallocateElements(_Ptr, _Count, 32);
    }

    /// <summary>
    /// The tree value and the node allocator below share the object's address.
    /// </summary>
    internal static std.arw* GetTreeVal(std.zt* a) {
        return (std.arw*)(a);
    }

    internal static std.arx* GetTreeNodeAllocator(std.zt* a) {
        return (std.arx*)(a);
    }

    /// <summary>
    /// The object's first word is the head pointer. Because a node's left link sits at offset 0,
    /// that pointer is also the address of the head's left-link slot, which holds the leftmost
    /// node; reinterpreting the word gives that slot.
    /// </summary>
    internal static std.ahg** TreeLeftmost(std.oq* a) {
        return (*(std.ahg***)a);
    }

    internal static bool TreeIteratorEqual(std.eu* a, std.eu* _Right) {
        var t_0 = a;
        var t_1 = (*(uint*)t_0);
        var t_2 = _Right;
        var t_3 = (*(uint*)t_2);
        var t_4 = (t_1 == t_3);
        return t_4;
    }

    internal static bool TreeIteratorNotEqual(std.eu* a, std.eu* _Right) {
        var t_0 = a;
        var t_1 = (*(uint*)t_0);
        var t_2 = _Right;
        var t_3 = (*(uint*)t_2);
        var t_4 = (t_1 != t_3);
        return t_4;
    }

    /// <summary>
    /// Stores the node address as a 32-bit word; _Pnode null yields a zero iterator.
    /// </summary>
    internal static std.eu* InitTreeIterator(std.eu* a, std.ahi* _Pnode, std.ary* _Plist) {
        (*(uint*)a) = (uint)(_Pnode);
        return a;
    }

    /// <summary>
    /// Nodes of this tree type are 20 bytes each.
    /// </summary>
    internal static void DeallocateTreeNodes(std.arz* a, std.ahi* _Ptr, uint _Count) {
        DeallocateElements(_Ptr, _Count, 20);
    }

    internal static std.ary* GetTreeVal(std.zu* a) {
        return (std.ary*)(a);
    }

    internal static std.arz* GetTreeNodeAllocator(std.zu* a) {
        return (std.arz*)(a);
    }

    /// <summary>
    /// As with std.oq, the head address is reused as the address of its own left-link slot.
    /// </summary>
    internal static std.ahi** TreeLeftmost(std.os* a) {
        return (*(std.ahi***)a);
    }

    internal static bool TreeIteratorEqual(std.ev* a, std.ev* _Right) {
        var t_0 = a;
        var t_1 = (*(uint*)t_0);
        var t_2 = _Right;
        var t_3 = (*(uint*)t_2);
        var t_4 = (t_1 == t_3);
        return t_4;
    }

    internal static bool TreeIteratorNotEqual(std.ev* a, std.ev* _Right) {
        var t_0 = a;
        var t_1 = (*(uint*)t_0);
        var t_2 = _Right;
        var t_3 = (*(uint*)t_2);
        var t_4 = (t_1 != t_3);
        return t_4;
    }

    /// <summary>
    /// Same narrowing store of the node address into the first word.
    /// </summary>
    internal static std.ahk* InitTreeIterator(std.ahk* a, std.ahj* _Pnode, std.asa* _Plist) {
        (*(uint*)a) = (uint)(_Pnode);
        return a;
    }

    /// <summary>
    /// Nodes of this tree type are 28 bytes each.
    /// </summary>
    internal static void DeallocateTreeNodes(std.asb* a, std.ahj* _Ptr, uint _Count) {
        DeallocateElements(_Ptr, _Count, 28);
    }

    internal static std.asa* GetTreeVal(std.zv* a) {
        return (std.asa*)(a);
    }

    internal static std.asb* GetTreeNodeAllocator(std.zv* a) {
        return (std.asb*)(a);
    }

    internal static std.ahj** TreeLeftmost(std.ot* a) {
        return (*(std.ahj***)a);
    }

    internal static std.ahm* hct(std.asc* a) {
        return (std.ahm*)(a);
    }

    /// <summary>
    /// The end-of-capacity field sits at offset 8, after the first and last pointers.
    /// </summary>
    internal static ExMacroMol*** ExMacroMolVectorEnd(std.ExMacroMolVectorAlloc* a) {
        var t_0 = ((byte*)a + 8);
        return (ExMacroMol***)(t_0);
    }

    /// <summary>
    /// The first-element pointer is the field at offset 0, so the object's address is returned
    /// directly.
    /// </summary>
    internal static ExMacroMol*** ExMacroMolVectorFirst(std.ExMacroMolVectorAlloc* a) {
        return (ExMacroMol***)(a);
    }

    /// <summary>
    /// The vector value occupies the object from offset 0.
    /// </summary>
    internal static std.asd* GetExMacroMolVectorVal(std.ExMacroMolVectorAlloc* a) {
        return (std.asd*)(a);
    }

    /// <summary>
    /// Pair value and allocator again share one address.
    /// </summary>
    internal static std.ahr* GetPairVal(std.ash* a) {
        return (std.ahr*)(a);
    }

    internal static std.ahs* GetPairAllocator(std.ash* a) {
        return (std.ahs*)(a);
    }

    /// <summary>
    /// Moves the stored element pointer by _Off elements, with the pointer arithmetic scaling by
    /// the element size; a negative _Off moves backwards. The iterator is updated in place and
    /// returned.
    /// </summary>
    internal static std.eg* PointerIteratorAdd(std.eg* a, int _Off) {
        var t_0 = (*(pe***)a);
        var t_7 = (t_0 + _Off);
        (*(pe***)a) = t_7;
        return a;
    }

    /// <summary>
    /// Only the element pointer is recorded, in the iterator's first word.
    /// </summary>
    internal static std.eg* InitPointerIterator(std.eg* a, pe** _Parg, std._Container_base0* _Pvector) {
        (*(pe***)a) = _Parg;
        return a;
    }

    /// <summary>
    /// Capacity boundary: ChangePointerArray sets this field to the new buffer plus the new
    /// capacity.
    /// </summary>
    internal static pe*** PointerVectorEnd(std.ahq* a) {
        var t_0 = ((byte*)a + 8);
        return (pe***)(t_0);
    }

    /// <summary>
    /// Size boundary, one past the last stored element: ChangePointerArray sets it to the new
    /// buffer plus the new size.
    /// </summary>
    internal static pe*** PointerVectorLast(std.ahq* a) {
        var t_0 = ((byte*)a + 4);
        return (pe***)(t_0);
    }

    internal static std.ahr* GetPointerVectorVal(std.ahq* a) {
        return (std.ahr*)(a);
    }

    internal static void hda(std.ahq* a) {
    }

    /// <summary>
    /// Swaps in a new buffer. The old block, if any, is released using its full capacity, and then
    /// all three pointers are rebuilt from _Newvec. Example: _Newsize 3 and _Newcapacity 6 give
    /// last = _Newvec + 3 and end = _Newvec + 6, so size 3 and capacity 6.
    /// </summary>
    internal static void ChangePointerArray(std.zz* a, pe** _Newvec, uint _Newsize, uint _Newcapacity) {
        var t_0 = (*(pe***)a);
        // A null first pointer means nothing was ever allocated, so there is nothing to free.
        if (t_0 != null) {
            var t_5 = ((byte*)a + 8);
            var t_6 = (*(pe***)t_5);
            // The count passed to DeallocateElements is end minus first, the allocated element
            // count, not the used count.
            var t_11 = (uint)(t_6 - t_0);
            DeallocateElements(t_0, t_11, 4);
        }
        (*(pe***)a) = _Newvec;
        // The old first and end were read before this point; they are overwritten only after the
        // old block has been freed, so the free uses the old bounds.
        var t_12 = ((byte*)a + 4);
        var t_18 = (_Newvec + _Newsize);
        (*(pe***)t_12) = t_18;
        var t_19 = ((byte*)a + 8);
        var t_25 = (_Newvec + _Newcapacity);
        (*(pe***)t_19) = t_25;
    }

    /// <summary>
    /// Picks a new capacity: grow by half the current capacity unless that would pass the
    /// 1073741823-element maximum, and never return less than _Newsize.
    /// </summary>
    internal static uint PointerVectorCalculateGrowth(std.zz* a, uint _Newsize) {
        var t_0 = (*(pe***)a);
        var t_1 = ((byte*)a + 8);
        var t_2 = (*(pe***)t_1);
        var t_7 = (uint)(t_2 - t_0);
        // Half of the current capacity, rounded down; with capacity 10 this is 5.
        var t_8 = (uint)(t_7 >> 1);
        var t_9 = (uint)1073741823;
        var t_10 = (t_9 - t_8);
        // Overflow guard: when maximum minus half is below the capacity, capacity plus half would
        // exceed the maximum, so _Newsize is returned unchanged. For example, capacity 1073741800
        // has half 536870900, and 1073741823 - 536870900 = 536870923 < 1073741800.
        var t_11 = (t_10 < t_7);
        if (t_11) {
            return (uint)_Newsize;
        }
        var t_13 = (uint)t_8;
        var t_14 = (uint)t_7;
        // Geometric candidate, capacity plus half. Capacity 10 and _Newsize 11 give 15 ≥ 11, so 15
        // is returned; capacity 0 and _Newsize 1 give 0 < 1, so 1 is returned.
        var t_15 = (t_13 + t_14);
        var t_16 = (t_15 >= _Newsize);
        if (t_16) {
            return (uint)t_15;
        }
        return (uint)_Newsize;
    }

    internal static void hde(std.zz* a, pe** _First, pe** _Last) {
    }

    /// <summary>
    /// Copies the range [_First, _Last) to _Dest. Casting to long before subtracting yields a byte
    /// difference rather than an element count. memmove permits overlapping source and destination,
    /// so elements can be shifted within one buffer; an empty range moves 0 bytes.
    /// </summary>
    internal static void MovePointerRange(std.zz* a, pe** _First, pe** _Last, pe** _Dest) {
        var t_0 = (long)_Last;
        var t_1 = (long)_First;
        var t_2 = (t_0 - t_1);
        var t_3 = (uint)t_2;
        memmove(_Dest, _First, t_3);
    }

    /// <summary>
    /// True when last (offset 4) has not reached the capacity end (offset 8), meaning one more
    /// element fits without reallocating. A vector whose pointers are all null reports false,
    /// because both fields are equal.
    /// </summary>
    internal static bool PointerVectorHasUnusedCapacity(std.zz* a) {
        var t_0 = ((byte*)a + 8);
        var t_1 = (*(pe***)t_0);
        var t_2 = (*(pe***)((byte*)a + 4));
        var t_3 = t_1 == t_2;
        if (t_3) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Capacity in elements, end minus first; 0 when both are null.
    /// </summary>
    internal static uint PointerVectorCapacity(std.zz* a) {
        var t_0 = ((byte*)a + 8);
        var t_1 = (*(pe***)t_0);
        var t_2 = (*(pe***)a);
        var t_3 = (t_1 - t_2);
        return (uint)t_3;
    }

    /// <summary>
    /// 1073741823 is 4294967295 / 4 rounded down, the largest count of 4-byte elements whose byte
    /// total fits in 32 bits.
    /// </summary>
    internal static uint PointerVectorMaxSize(std.zz* a) {
        return (uint)1073741823;
    }

    /// <summary>
    /// Allocates _Count slots of 4 bytes each; DeallocatePointers passes the same element size.
    /// </summary>
    internal static pe** AllocatePointers(std.ahs* a, uint _Count) {
        var t_0 = (uint)4;
        var t_1 = AllocateElements(_Count, t_0, true);
        return (pe**)(t_1);
    }

    /// <summary>
    /// Frees with element size 4 to match AllocatePointers.
    /// </summary>
    internal static void DeallocatePointers(std.ahs* a, pe** _Ptr, uint _Count) {
        var t_0 = (uint)4;
        DeallocateElements(_Ptr, _Count, t_0);
    }

    internal static std.ahu* GetPairVal(std.aht* a) {
        return (std.ahu*)(a);
    }

    internal static std.ahu* GetPairValConst(std.aht* a) {
        return (std.ahu*)(a);
    }

    internal static std.aab* GetPairAllocator(std.aht* a) {
        return (std.aab*)(a);
    }

    /// <summary>
    /// Address of the capacity-end field at offset 8 of the atom-pointer vector.
    /// </summary>
    internal static Atom*** AtomVectorEnd(std.AtomVectorAlloc* a) {
        var t_0 = ((byte*)a + 8);
        return (Atom***)(t_0);
    }

    /// <summary>
    /// The comparator occupies offset 0 of the object.
    /// </summary>
    internal static std.ahx* GetTreeComparator(std.asi* a) {
        return (std.ahx*)(a);
    }

    /// <summary>
    /// The node address is narrowed into the iterator's first word.
    /// </summary>
    internal static std.ew* InitTreeIterator(std.ew* a, std.ahw* _Pnode, std.asj* _Plist) {
        (*(uint*)a) = (uint)(_Pnode);
        return a;
    }

    /// <summary>
    /// Nodes of this tree type are 20 bytes.
    /// </summary>
    internal static void DeallocateTreeNodes(std.ask* a, std.ahw* _Ptr, uint _Count) {
        DeallocateElements(_Ptr, _Count, 20);
    }

    /// <summary>
    /// The head-pointer field is at offset 0.
    /// </summary>
    internal static std.ahw** TreeHead(std.aac* a) {
        return (std.ahw**)(a);
    }

    internal static std.asj* GetTreeVal(std.aac* a) {
        return (std.asj*)(a);
    }

    internal static std.asj* GetTreeValConst(std.aac* a) {
        return (std.asj*)(a);
    }

    internal static std.ask* GetTreeNodeAllocator(std.aac* a) {
        return (std.ask*)(a);
    }

    /// <summary>
    /// Zeroes head and count, then stores the value returned by icm, narrowed to 32 bits, as the
    /// head word.
    /// </summary>
    internal static std.aac* ConstructTree(std.aac* a, std.ahx* _Parg) {
        (*(uint*)a) = 0;
        var t_0 = ((byte*)a + 4);
        (*(uint*)t_0) = 0;
        var t_1 = icm(a);
        (*(uint*)a) = (uint)(t_1);
        return a;
    }

    /// <summary>
    /// The head address doubles as the address of its own left-link slot, as in the other
    /// TreeLeftmost overloads.
    /// </summary>
    internal static std.ahw** TreeLeftmost(std.gw* a) {
        return (*(std.ahw***)a);
    }

    internal static std.ata* hdv(std.asz* a) {
        return (std.ata*)(a);
    }

    internal static std.aiw* GetPairVal(std.ata* a) {
        return (std.aiw*)(a);
    }

    /// <summary>
    /// Stores the node address into the first word as a uint.
    /// </summary>
    internal static std.aiu* InitTreeIterator(std.aiu* a, std.aiv* _Pnode, std.aiw* _Plist) {
        (*(uint*)a) = (uint)(_Pnode);
        return a;
    }

    internal static std.ako* GetPairVal(std.akn* a) {
        return (std.ako*)(a);
    }

    internal static std.ako* GetPairValConst(std.akn* a) {
        return (std.ako*)(a);
    }

    internal static std.rc* GetPairAllocator(std.akn* a) {
        return (std.rc*)(a);
    }

    /// <summary>
    /// Same bound as PointerVectorMaxSize: the element count for 4-byte items.
    /// </summary>
    internal static uint FourByteAllocatorMaxSize(std.rc* A_0) {
        return (uint)1073741823;
    }

    /// <summary>
    /// Capacity-end field at offset 8 of the model-object vector.
    /// </summary>
    internal static ModelObject*** ModelObjectVectorEnd(std.ModelObjectVectorAlloc* a) {
        var t_0 = ((byte*)a + 8);
        return (ModelObject***)(t_0);
    }

    /// <summary>
    /// An atom-map iterator's first word is the full-width node pointer.
    /// </summary>
    internal static std.AtomTreeNode* AtomMapIteratorNode(std.AtomTreeIteratorBase* a) {
        return (*(std.AtomTreeNode**)a);
    }

    /// <summary>
    /// The map value starts 16 bytes into the node, the same offset AtomMapNodeKey uses, so the
    /// value begins with its Atom* key.
    /// </summary>
    internal static std.AtomMapValue* AtomMapIteratorDereference(std.gc* a) {
        var t_0 = (*(byte**)a);
        var t_1 = (t_0 + 16);
        return (std.AtomMapValue*)(t_1);
    }

    /// <summary>
    /// Identical computation to AtomMapIteratorDereference; the arrow form exists for member
    /// access.
    /// </summary>
    internal static std.AtomMapValue* AtomMapIteratorArrow(std.gc* a) {
        var t_0 = (*(byte**)a);
        var t_1 = (t_0 + 16);
        return (std.AtomMapValue*)(t_1);
    }

    /// <summary>
    /// Unlike the uint stores in the generic tree iterators, the node pointer is written at full
    /// pointer width here.
    /// </summary>
    internal static std.gc* InitAtomMapIterator(std.gc* a, std.AtomTreeNode* _Pnode, std.AtomTreeVal* _Plist) {
        (*(std.AtomTreeNode**)a) = _Pnode;
        return a;
    }

    /// <summary>
    /// Same store for the other atom-map iterator type, std.gb, so both iterator types hold the
    /// same node.
    /// </summary>
    internal static std.gb* InitAtomMapIterator(std.gb* a, std.AtomTreeNode* _Pnode, std.AtomTreeVal* _Plist) {
        (*(std.AtomTreeNode**)a) = _Pnode;
        return a;
    }

    /// <summary>
    /// Returns the address of the count word at offset 4, allowing callers to update the size that
    /// AtomMapSize reads.
    /// </summary>
    internal static uint* AtomMapSizeRef(std.AtomTreeAlloc* a) {
        var t_0 = ((byte*)a + 4);
        return (uint*)(t_0);
    }

    /// <summary>
    /// The head pointer is the field at offset 0.
    /// </summary>
    internal static std.AtomTreeNode** AtomMapHead(std.AtomTreeAlloc* a) {
        return (std.AtomTreeNode**)(a);
    }

    internal static std.AtomTreeNode** AtomMapHeadConst(std.AtomTreeAlloc* a) {
        return (std.AtomTreeNode**)(a);
    }

    internal static std.AtomTreeVal* GetAtomMapVal(std.AtomTreeAlloc* a) {
        return (std.AtomTreeVal*)(a);
    }

    internal static std.AtomTreeVal* GetAtomMapValConst(std.AtomTreeAlloc* a) {
        return (std.AtomTreeVal*)(a);
    }

    /// <summary>
    /// The comparator has no separate storage and shares offset 0 with the head field.
    /// </summary>
    internal static std.AtomLess* GetAtomMapComparator(std.AtomTreeAlloc* a) {
        return (std.AtomLess*)(a);
    }

    internal static std.AtomLess* GetAtomMapComparatorConst(std.AtomTreeAlloc* a) {
        return (std.AtomLess*)(a);
    }

    /// <summary>
    /// The key slot is 16 bytes past the node start: the pointer is converted to a long, offset,
    /// and converted back.
    /// </summary>
    internal static Atom** AtomMapNodeKey(std.AtomTree* a, std.AtomTreeNode* _Pnode) {
        var t_0 = (long)_Pnode;
        var t_1 = (long)16;
        var t_2 = (t_0 + t_1);
        return (Atom**)t_2;
    }

    /// <summary>
    /// Follows the head pointer and returns the slot 4 bytes in, the head's parent link, which
    /// holds the root node.
    /// </summary>
    internal static std.AtomTreeNode** AtomMapRoot(std.AtomTree* a) {
        var t_0 = (*(byte**)a);
        var t_5 = (t_0 + 4);
        return (std.AtomTreeNode**)t_5;
    }

    /// <summary>
    /// The slot 8 bytes into the head holds the rightmost node.
    /// </summary>
    internal static std.AtomTreeNode** AtomMapRightmost(std.AtomTree* a) {
        var t_0 = (*(byte**)a);
        var t_5 = (t_0 + 8);
        return (std.AtomTreeNode**)t_5;
    }

    /// <summary>
    /// The head pointer read at offset 0 is also the address of the head's offset-0 link, the
    /// leftmost-node slot.
    /// </summary>
    internal static std.AtomTreeNode** AtomMapLeftmost(std.AtomTree* a) {
        var t_0 = (*(std.AtomTreeNode**)a);
        return (std.AtomTreeNode**)t_0;
    }

    /// <summary>
    /// Frees every node below and including _Rootnode. The loop runs while the flag byte at offset
    /// 13 is zero, meaning a real node; a nonzero flag marks the head, which ends the walk. Each
    /// pass recursively erases the right subtree (link at offset 8), saves the left link (offset
    /// 0), frees the 24-byte node, then continues with the left child. Recursion depth therefore
    /// grows only along right links. Example: root R with left L and right X erases X's subtree,
    /// frees R, then handles L and stops at L's flagged left link.
    /// </summary>
    internal static void AtomMapEraseSubtree(std.AtomTree* a, std.AtomTreeNode* _Rootnode) {
        var t_0 = (std.AtomTreeNode*)(_Rootnode);
        while (*((sbyte*)_Rootnode + 13) == 0) {
            var t_12 = (*(std.AtomTreeNode**)((byte*)t_0 + 8));
            AtomMapEraseSubtree(a, t_12);
            // The left link must be read before the node is freed, because the loop continues from
            // it.
            var t_15 = (*(std.AtomTreeNode**)t_0);
            var t_16 = (uint)24;
            DeallocateElements(_Rootnode, 1, t_16);
            t_0 = t_15;
            _Rootnode = t_15;
        }
    }

    /// <summary>
    /// AtomTreeEqualRangeNodes fills both bounds into b; b is returned for chaining.
    /// </summary>
    internal static std.AtomMapIteratorPair* AtomMapEqualRange(std.AtomTree* a, std.AtomMapIteratorPair* b, Atom** _Keyval) {
        AtomTreeEqualRangeNodes(a, b, _Keyval);
        return b;
    }

    /// <summary>
    /// Stores the node found by AtomTreeLowerBoundNode into the std.gc iterator b.
    /// </summary>
    internal static std.gc* AtomMapLowerBound(std.AtomTree* a, std.gc* b, Atom** _Keyval) {
        var t_0 = (std.AtomTreeNode*)(AtomTreeLowerBoundNode(a, _Keyval));
        (*(std.AtomTreeNode**)b) = t_0;
        return b;
    }

    /// <summary>
    /// Same lookup, written into the std.gb iterator type.
    /// </summary>
    internal static std.gb* AtomMapLowerBound(std.AtomTree* a, std.gb* b, Atom** _Keyval) {
        var t_0 = (std.AtomTreeNode*)(AtomTreeLowerBoundNode(a, _Keyval));
        (*(std.AtomTreeNode**)b) = t_0;
        return b;
    }

    /// <summary>
    /// Reads the count word at offset 4, the same field AtomMapSizeRef exposes.
    /// </summary>
    internal static uint AtomMapSize(std.AtomTree* a) {
        var t_0 = ((byte*)a + 4);
        return (*(uint*)t_0);
    }

    /// <summary>
    /// Zeroes head and count, then installs a fresh head node, exactly as the generic ConstructTree
    /// overloads do.
    /// </summary>
    internal static AtomMap* ConstructAtomMap(AtomMap* a) {
        (*(uint*)a) = 0;
        var t_0 = ((byte*)a + 4);
        (*(uint*)t_0) = 0;
        var t_1 = TreeBuyHeadNode((std.AtomTreeAlloc*)a);
        (*(std.AtomTreeAlloc**)a) = t_1;
        return a;
    }

    /// <summary>
    /// Value, const value and allocator share the pair's address.
    /// </summary>
    internal static std.akr* GetPairVal(std.aug* a) {
        return (std.akr*)(a);
    }

    internal static std.akr* GetPairValConst(std.aug* a) {
        return (std.akr*)(a);
    }

    internal static std.aks* GetPairAllocator(std.aug* a) {
        return (std.aks*)(a);
    }

    /// <summary>
    /// This vector holds MODensityCube elements directly, so its offset-8 capacity-end field is
    /// typed as MODensityCube*.
    /// </summary>
    internal static MODensityCube** MODensityCubeVectorEnd(std.MODensityCubeVectorAlloc* a) {
        var t_0 = ((byte*)a + 8);
        return (MODensityCube**)(t_0);
    }

    internal static bool TreeIteratorEqual(std.fg* a, std.fg* _Right) {
        var t_0 = a;
        var t_1 = (*(uint*)t_0);
        var t_2 = _Right;
        var t_3 = (*(uint*)t_2);
        var t_4 = (t_1 == t_3);
        return t_4;
    }

    internal static bool TreeIteratorNotEqual(std.fg* a, std.fg* _Right) {
        var t_0 = a;
        var t_1 = (*(uint*)t_0);
        var t_2 = _Right;
        var t_3 = (*(uint*)t_2);
        var t_4 = (t_1 != t_3);
        return t_4;
    }

    /// <summary>
    /// Node address narrowed into the iterator's first word.
    /// </summary>
    internal static std.fg* InitTreeIterator(std.fg* a, std.akt* _Pnode, std.auh* _Plist) {
        (*(uint*)a) = (uint)(_Pnode);
        return a;
    }

    /// <summary>
    /// Nodes of this tree type are 20 bytes.
    /// </summary>
    internal static void DeallocateTreeNodes(std.aui* a, std.akt* _Ptr, uint _Count) {
        DeallocateElements(_Ptr, _Count, 20);
    }

    internal static std.auh* GetTreeVal(std.acc* a) {
        return (std.auh*)(a);
    }

    internal static std.aui* GetTreeNodeAllocator(std.acc* a) {
        return (std.aui*)(a);
    }

    internal static std.akt** TreeLeftmost(std.ri* a) {
        return (*(std.akt***)a);
    }

    /// <summary>
    /// Orders keys by the Atom pointer values themselves, read as 32-bit unsigned numbers, not by
    /// anything inside the atoms; map order is therefore address order. Equal pointers give false
    /// in both directions and are treated as the same key.
    /// </summary>
    internal static bool AtomPointerLess(std.AtomLess* a, Atom** _Left, Atom** _Right) {
        var t_0 = (uint)(*(uint*)_Right);
        return ((*(uint*)_Left) < t_0);
    }

    internal static std.acx* mdo(std.amf* a) {
        return (std.acx*)(a);
    }

    internal static std.adb* mdq(std.amj* a) {
        return (std.adb*)(a);
    }

    /// <summary>
    /// 536870911 is 4294967295 / 8 rounded down, the element count for 8-byte items.
    /// </summary>
    internal static uint EightByteAllocatorMaxSize(std.ss* A_0) {
        return (uint)536870911;
    }

    internal static bool TreeIteratorEqual(std.fi* a, std.fi* _Right) {
        var t_0 = a;
        var t_1 = (*(uint*)t_0);
        var t_2 = _Right;
        var t_3 = (*(uint*)t_2);
        var t_4 = (t_1 == t_3);
        return t_4;
    }

    internal static bool TreeIteratorNotEqual(std.fi* a, std.fi* _Right) {
        var t_0 = a;
        var t_1 = (*(uint*)t_0);
        var t_2 = _Right;
        var t_3 = (*(uint*)t_2);
        var t_4 = (t_1 != t_3);
        return t_4;
    }

    /// <summary>
    /// Node address narrowed into the iterator's first word.
    /// </summary>
    internal static std.aml* InitTreeIterator(std.aml* a, std.amk* _Pnode, std.avk* _Plist) {
        (*(uint*)a) = (uint)(_Pnode);
        return a;
    }

    /// <summary>
    /// Nodes of this tree type are 44 bytes.
    /// </summary>
    internal static void DeallocateTreeNodes(std.avl* a, std.amk* _Ptr, uint _Count) {
        DeallocateElements(_Ptr, _Count, 44);
    }

    internal static std.avk* GetTreeVal(std.adc* a) {
        return (std.avk*)(a);
    }

    internal static std.avl* GetTreeNodeAllocator(std.adc* a) {
        return (std.avl*)(a);
    }

    /// <summary>
    /// Stores the value from hre, narrowed to a uint, as the head word at offset 0; the count word
    /// is not touched here.
    /// </summary>
    internal static void ConstructTreeHead(std.adc* a) {
        var t_0 = hre(a);
        (*(uint*)a) = (uint)(t_0);
    }

    internal static std.amk** TreeLeftmost(std.st* a) {
        return (*(std.amk***)a);
    }

    internal static std.amm* GetPairVal(std.avm* a) {
        return (std.amm*)(a);
    }

    internal static std.amm* GetPairValConst(std.avm* a) {
        return (std.amm*)(a);
    }

    internal static std.amn* GetPairAllocator(std.avm* a) {
        return (std.amn*)(a);
    }

    internal static cs.csElement** ElementVectorEnd(std.ElementVectorAlloc* a) {
        var t_0 = ((byte*)a + 8);
        return (cs.csElement**)(t_0);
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

    internal static std.adq* GetPairVal(std.anb* a) {
        return (std.adq*)(a);
    }

    /// <summary>
    /// Stores the node address as a uint in the iterator's first word.
    /// </summary>
    internal static std.adn* InitTreeIterator(std.adn* a, std.ado* _Pnode, std.adq* _Plist) {
        (*(uint*)a) = (uint)(_Pnode);
        return a;
    }

    internal static void DeallocateTreeNodes(std.avs* a, std.ado* _Ptr, uint _Count) {
        // Nodes of this tree type are 64 bytes.
        DeallocateElements(_Ptr, _Count, 64);
    }

    internal static std.avs* GetTreeNodeAllocator(std.adr* a) {
        return (std.avs*)(a);
    }

    /// <summary>
    /// Stores the value from hro as the 32-bit head word; the count is left as it was.
    /// </summary>
    internal static void ConstructTreeHead(std.adr* a) {
        var t_0 = hro(a);
        (*(uint*)a) = (uint)(t_0);
    }

    internal static std.ado** TreeLeftmost(std.th* a) {
        return (*(std.ado***)a);
    }

    internal static std.anc* GetPairVal(std.avt* a) {
        return (std.anc*)(a);
    }

    internal static std.anc* GetPairValConst(std.avt* a) {
        return (std.anc*)(a);
    }

    internal static std.ane* GetPairAllocator(std.avt* a) {
        return (std.ane*)(a);
    }

    /// <summary>
    /// Capacity-end field at offset 8.
    /// </summary>
    internal static CXmlNode*** CXmlNodeVectorEnd(std.CXmlNodeVectorAlloc* a) {
        var t_0 = ((byte*)a + 8);
        return (CXmlNode***)(t_0);
    }

    internal static bool TreeIteratorEqual(std.fl* a, std.fl* _Right) {
        var t_0 = a;
        var t_1 = (*(uint*)t_0);
        var t_2 = _Right;
        var t_3 = (*(uint*)t_2);
        var t_4 = (t_1 == t_3);
        return t_4;
    }

    internal static bool TreeIteratorNotEqual(std.fl* a, std.fl* _Right) {
        var t_0 = a;
        var t_1 = (*(uint*)t_0);
        var t_2 = _Right;
        var t_3 = (*(uint*)t_2);
        var t_4 = (t_1 != t_3);
        return t_4;
    }

    internal static std.ang* InitTreeIterator(std.ang* a, std.anf* _Pnode, std.avu* _Plist) {
        (*(uint*)a) = (uint)(_Pnode);
        return a;
    }

    /// <summary>
    /// Nodes of this tree type are 24 bytes.
    /// </summary>
    internal static void DeallocateTreeNodes(std.avv* a, std.anf* _Ptr, uint _Count) {
        DeallocateElements(_Ptr, _Count, 24);
    }

    internal static std.avu* GetTreeVal(std.adt* a) {
        return (std.avu*)(a);
    }

    internal static std.avv* GetTreeNodeAllocator(std.adt* a) {
        return (std.avv*)(a);
    }

    /// <summary>
    /// Stores the value from hsc as the head word.
    /// </summary>
    internal static void ConstructTreeHead(std.adt* a) {
        var t_0 = hsc(a);
        (*(uint*)a) = (uint)(t_0);
    }

    internal static std.anf** TreeLeftmost(std.tn* a) {
        return (*(std.anf***)a);
    }

    internal static std.agl* hgp(std.avw* a) {
        return (std.agl*)(a);
    }

    /// <summary>
    /// Capacity-end field of the char vector at offset 8; the elements are sbyte values.
    /// </summary>
    internal static sbyte** CharVectorEnd(std.CharVectorAlloc* a) {
        var t_0 = ((byte*)a + 8);
        return (sbyte**)(t_0);
    }

    /// <summary>
    /// The first-element field is at offset 0, so the object's address is the field's address.
    /// </summary>
    internal static sbyte** CharVectorFirst(std.CharVectorAlloc* a) {
        return (sbyte**)(a);
    }

    internal static std.avx* GetCharVectorVal(std.CharVectorAlloc* a) {
        return (std.avx*)(a);
    }

    internal static std.anh* hgr(std.avy* a) {
        return (std.anh*)(a);
    }

    /// <summary>
    /// This vector stores FileCord values directly; the capacity-end field is at offset 8.
    /// </summary>
    internal static FileCord** FileCordVectorEnd(std.FileCordVectorAlloc* a) {
        var t_0 = ((byte*)a + 8);
        return (FileCord**)(t_0);
    }

    internal static FileCord** FileCordVectorFirst(std.FileCordVectorAlloc* a) {
        return (FileCord**)(a);
    }

    internal static std.avz* GetFileCordVectorVal(std.FileCordVectorAlloc* a) {
        return (std.avz*)(a);
    }

    internal static std.ani* hgt(std.awa* a) {
        return (std.ani*)(a);
    }

    /// <summary>
    /// Capacity-end field at offset 8, typed as cs.kr*.
    /// </summary>
    internal static cs.kr** VectorEnd(std.adx* a) {
        var t_0 = ((byte*)a + 8);
        return (cs.kr**)(t_0);
    }

    internal static cs.kr** VectorFirst(std.adx* a) {
        return (cs.kr**)(a);
    }

    internal static std.awb* GetVectorVal(std.adx* a) {
        return (std.awb*)(a);
    }

    internal static std.anj* GetPairVal(std.awc* a) {
        return (std.anj*)(a);
    }

    internal static std.ank* GetPairAllocator(std.awc* a) {
        return (std.ank*)(a);
    }

    internal static cs.me** VectorEnd(std.ady* a) {
        var t_0 = ((byte*)a + 8);
        return (cs.me**)(t_0);
    }

    internal static std.anj* GetVectorVal(std.ady* a) {
        return (std.anj*)(a);
    }

    /// <summary>
    /// Size boundary at offset 4, one past the last stored uint.
    /// </summary>
    internal static uint** UIntVectorLast(std.UIntVectorAlloc* a) {
        var t_0 = ((byte*)a + 4);
        return (uint**)(t_0);
    }

    internal static uint** UIntVectorFirst(std.UIntVectorAlloc* a) {
        return (uint**)(a);
    }

    /// <summary>
    /// Releases the buffer and empties the vector. The count passed to DeallocateElements is the
    /// full capacity, end minus first, with 4 bytes per element.
    /// </summary>
    internal static void TidyUIntVector(std.UIntVector* a) {
        var t_0 = (*(uint**)a);
        // A null first pointer means nothing is allocated; the fields are then left as they are.
        if (t_0 != null) {
            var t_5 = ((byte*)a + 8);
            var t_6 = (*(uint**)t_5);
            var t_11 = (uint)(t_6 - t_0);
            DeallocateElements(t_0, t_11, 4);
            // Zeroing all three pointers after the free makes size and capacity read as 0, and a
            // second call sees null and does nothing.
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

    /// <summary>
    /// Allocates an empty buffer with room for _Newcapacity uints, returning false when no
    /// allocation was made. All three pointers are cleared first, so the vector is empty even on
    /// the early return or the too-long path.
    /// </summary>
    internal static bool UIntVectorBuy(std.UIntVector* a, uint _Newcapacity) {
        var t_0 = (uint)0;
        (*(uint*)a) = t_0;
        var t_1 = ((byte*)a + 4);
        var t_2 = (uint)0;
        (*(uint*)t_1) = t_2;
        var t_3 = ((byte*)a + 8);
        var t_4 = (uint)0;
        (*(uint*)t_3) = t_4;
        // A zero capacity allocates nothing and returns false, leaving first, last and end null.
        var t_5 = (uint)_Newcapacity;
        var t_6 = (uint)0;
        var t_7 = (t_5 == t_6);
        if (t_7) {
            return false;
        }
        // Capacities above 1073741823 (4294967295 / 4 rounded down) go to ThrowVectorTooLong, with
        // the vector already zeroed.
        var t_11 = (uint)1073741823;
        var t_12 = (t_11 < _Newcapacity);
        if (t_12) {
            ThrowVectorTooLong();
        }
        var t_13 = (uint)4;
        var t_14 = (uint*)AllocateElements(_Newcapacity, t_13, true);
        (*(uint**)a) = t_14;
        // Last equals first, so the new vector holds 0 elements.
        var t_15 = ((byte*)a + 4);
        (*(uint**)t_15) = t_14;
        // The capacity boundary is first plus _Newcapacity elements; for capacity 5 this gives
        // size 0 and capacity 5.
        var t_20 = (t_14 + _Newcapacity);
        var t_21 = ((byte*)a + 8);
        (*(uint**)t_21) = t_20;
        return true;
    }

    /// <summary>
    /// Writes _Count copies of *_Val starting at _Dest and returns what UninitializedFillUInts
    /// returns. The vector's own address is passed as its allocator, and a default std.ey value is
    /// passed as the final argument.
    /// </summary>
    internal static uint* UIntVectorFill(std.UIntVector* a, uint* _Dest, uint _Count, uint* _Val) {
        std.ey t_0 = new std.ey();
        return UninitializedFillUInts(_Dest, _Count, _Val, (std.UIntAllocator*)a, t_0);
    }

    internal static std.ann* hhc(std.awe* a) {
        return (std.ann*)(a);
    }

    /// <summary>
    /// Capacity-end field at offset 8 of the ModelGroupRecord-pointer vector.
    /// </summary>
    internal static ModelGroupRecord*** ModelGroupRecordVectorEnd(std.ModelGroupRecordVectorAlloc* a) {
        var t_0 = ((byte*)a + 8);
        return (ModelGroupRecord***)(t_0);
    }

    /// <summary>
    /// First-element field at offset 0.
    /// </summary>
    internal static ModelGroupRecord*** ModelGroupRecordVectorFirst(std.ModelGroupRecordVectorAlloc* a) {
        return (ModelGroupRecord***)(a);
    }

    /// <summary>
    /// The vector value starts at the object's address.
    /// </summary>
    internal static std.awf* GetModelGroupRecordVectorVal(std.ModelGroupRecordVectorAlloc* a) {
        return (std.awf*)(a);
    }

    internal static std.anq* hhe(std.ano* a) {
        return (std.anq*)(a);
    }
}
