 AND "Items"."SupplierItemNumber" ILIKE '%{0}%'
