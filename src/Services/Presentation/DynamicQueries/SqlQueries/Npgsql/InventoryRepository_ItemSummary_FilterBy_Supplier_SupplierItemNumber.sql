 AND "Items"."SupplierName" ILIKE '%{1}%' AND "Items"."SupplierItemNumber" ILIKE '%{2}%'
