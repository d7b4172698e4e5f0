// IsValidatedBy over a product and level, which 001, 002 and 003 call and none holds;
// compiled into each of them.
internal partial class Module1
{
	// A parent validates a product of its own family (the ChemOffice family, 002's ChemOffice or
	// 003's PROD_CHEMOFFICE, validates every family) at its own level; an enterprise parent validates
	// every level. A family that the part does not know (002's ChemUnknown, 003's
	// PROD_NONEXISTENTPRODCODE, 001's prodGeneric) validates nothing.
	internal static bool IsValidatedBy(ProdCode prod, LevCode lev, ProdCode potentialParentProd, LevCode potentialParentLev)
	{
		ProdCode parentFamily = ProductCodeToProductFamilyCode(potentialParentProd);
		bool known = parentFamily != ProdCode.ChemUnknown && parentFamily != ProdCode.PROD_NONEXISTENTPRODCODE && parentFamily != ProdCode.prodGeneric;
		bool familyOk = parentFamily == ProdCode.ChemOffice || parentFamily == ProdCode.PROD_CHEMOFFICE || parentFamily == ProductCodeToProductFamilyCode(prod);
		return known && familyOk && (potentialParentLev == LevCode.Ent || potentialParentLev == lev);
	}
}
