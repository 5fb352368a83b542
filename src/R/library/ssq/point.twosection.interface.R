# Inter-region comparison of two sections of a point CSV (a header, then id, x, y, cell type).
# Arguments: working folder, CSV, run id, x1 y1 x2 y2 of section 1 and of section 2, cell types A and B.
# For each A cell of a section, the distance to the nearest B cell of the same section; writes
# results/<run id>/summary.csv under the working folder, one row per section.
args <- commandArgs(trailingOnly = TRUE)
points <- read.csv(args[2], stringsAsFactors = FALSE)
x <- points[[2]]
y <- points[[3]]
type <- as.character(points[[4]])
box <- as.numeric(args[4:11])
types <- args[12:13]
distances <- list()
rows <- list()
for (i in 1:2) {
  b <- box[(4 * i - 3):(4 * i)]
  inside <- x >= b[1] & x < b[3] & y >= b[2] & y < b[4]
  a <- which(inside & type == types[1])
  n <- which(inside & type == types[2])
  if (length(a) == 0 || length(n) == 0)
    stop(sprintf("section %d has no cell of type %s or none of type %s", i, types[1], types[2]))
  distances[[i]] <- sapply(a, function(k) min(sqrt((x[n] - x[k])^2 + (y[n] - y[k])^2)))
  rows[[i]] <- data.frame(section = i, x1 = b[1], y1 = b[2], x2 = b[3], y2 = b[4],
                          count_A = length(a), count_B = length(n),
                          mean_distance = mean(distances[[i]]), median_distance = median(distances[[i]]))
}
summary <- do.call(rbind, rows)
summary$p_value <- suppressWarnings(wilcox.test(distances[[1]], distances[[2]])$p.value)
write.csv(summary, file.path(args[1], "results", args[3], "summary.csv"), row.names = FALSE)
