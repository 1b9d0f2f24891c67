 AND {0}
