// IsValidatedBy over a product and level, which 002 and 003 call and neither holds;
// compiled into each of them.
internal partial class Module1
{
	// A parent validates a product of its own family (ChemOffice validates every family) at its
	// own level; an enterprise parent validates every level.
	internal static bool IsValidatedBy(ProdCode prod, LevCode lev, ProdCode potentialParentProd, LevCode potentialParentLev)
	{
		ProdCode parentFamily = ProductCodeToProductFamilyCode(potentialParentProd);
		bool familyOk = parentFamily == ProdCode.ChemOffice || parentFamily == ProductCodeToProductFamilyCode(prod);
		return familyOk && (potentialParentLev == LevCode.Ent || potentialParentLev == lev);
	}
}
