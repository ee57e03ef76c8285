/*
 * Keeps one shared JobPool, created on the first getInstance call, which owns an initially empty
 * list of Job objects.
 */
using System.Collections.Generic;

namespace ServerCheck.Model.Job {
    class JobPool {
        private List<Job> jobs = null;
        public static JobPool getInstance() {
            if (instance == null) {
                instance = new JobPool();
            }
            return instance;
        }
        private JobPool() {
            jobs = new List<Job>();
        }
        private static JobPool instance = null;
    }
}
